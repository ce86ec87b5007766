/*
 * Hosts a chromatograph method editor made of component pages that are built by reflection from a
 * configured list, each shown as a tab whose header is replaced by a toolbar of icon buttons.
 * Setup tears down any old pages, takes an XML copy of the incoming method as the baseline in
 * m_initialGC, builds and wires the pages, restores the last selected tab and validates every
 * page. Edits are detected by CheckDirty, which exports the current pages into the method and asks
 * the baseline for an audit trail of differences. Host actions such as upload, download,
 * calibration, column locking and consumable changes leave through events carrying XML payloads.
 * The static Settings object stores splitter ratios, window sizes and tab, grid and combo
 * selections per instrument serial number; all save and restore helpers do nothing until
 * OpenSettings has created it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Diagnostics;

using Agilent.Analytical.AgGCDB;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.UIShared.Interfaces;
using AuditTrailEntryType = Agilent.Analytical.WS7890.Client.AuditTrailEntryType;

namespace Agilent.Analytical.GC7890.GCModel {
	/// <summary>
	/// Editor control that serves as its own help provider through ShowHelpTopic; the constructor
	/// registers it with both database modules so their dialogs route help requests here.
	/// </summary>
	public class MethodEditor : GCComponentEditor, IHelpProvider {
		/// <summary>
		/// Created with SourceLevels.Off, so every TraceEvent in this class is dropped unless
		/// configuration raises the level.
		/// </summary>
		private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

		// 'true' causes the tab icon and text to be shown.
		// 'false' reduces the vertical rows of icons.
		private static bool s_showTextWithIcons = true;

		/// <summary>
		/// Back colour that MarkTabValidity gives a page's toolbar button when that page fails
		/// validation.
		/// </summary>
		public static Color AlarmColorTab = QuantityProvider.AlarmColor;

		/// <summary>
		/// Baseline copy of the method as it was when Setup ran; CheckDirty compares against it,
		/// and DistributeConsumableData updates it too so consumable changes do not count as edits.
		/// </summary>
		private GasChromatograph m_initialGC;

		/// <summary>
		/// Cached dirty flag; once true, CheckDirty(false) stops comparing, and only Setup or the
		/// IsDirty setter puts it back to false.
		/// </summary>
		private bool m_dirty = false;

		/// <summary>
		/// While true, Page_StateChanged ignores page events; Setup and ValidateGCMethod set it so
		/// state changes raised while pages are built or validated do not re-run validation or mark
		/// the method dirty.
		/// </summary>
		private bool m_notifying = false;

		/// <summary>
		/// The Actuals properties hold the look of actual-value boxes; GetActualsLookAndFeel fills
		/// them from configuration and SetActualsLookAndFeel applies them.
		/// </summary>
		public Color ActualsTextColor { get; set; }

		public Color ActualsBgColor { get; set; }

		public BorderStyle ActualsBorder { get; set; }

		public bool ActualsBold { get; set; }

		public bool ActualsTooltip { get; set; }

		public bool ActualsHideSetpoint { get; set; }

		/// <summary>
		/// Status exceptions are reported only once per this many occurrences.
		/// </summary>
		private readonly int m_statusFreq = 60;

		/// <summary>
		/// Counts status exceptions, starting at -1 so the first one raises it to 0 and is shown as
		/// #1; the 61st makes it 60, 60 % 60 is 0, and it is shown as #2.
		/// </summary>
		private int m_statusException = -1;

		/// <summary>
		/// Shared by every MethodEditor and by the static helpers; null until OpenSettings runs and
		/// again after PersistSettings.
		/// </summary>
		public static DriverSettings Settings = null;

		/// <summary>
		/// Serial number of the instrument whose settings file is open; empty when none is open.
		/// </summary>
		private static string SettingsSN = string.Empty;

		/// <summary>
		/// Each event starts with an empty handler, so raising it needs no null check.
		/// </summary>
		public event EventHandler<EventArgs> UploadRequest = delegate { };

		public event EventHandler<EventArgs> DownloadRequest = delegate { };

		public event EventHandler<EventArgs> DirtyNotification = delegate { };

		/// <summary>
		/// OnInstrumentAccessNotification sets Cancel to true before raising this, so a subscriber
		/// must clear it to grant access.
		/// </summary>
		public event EventHandler<CancelEventArgs> InstrumentAccessNotification = delegate { };

		public event EventHandler<EventArgs> ImportRequest = delegate { };

		public event EventHandler<EventArgs> ExportRequest = delegate { };

		public event EventHandler<SetGCEventArgs> CalibrateRequest = delegate { };

		public event EventHandler<SetGCEventArgs> LockColumnRequest = delegate { };

		public event EventHandler<SetGCEventArgs> SetLinerRequest = delegate { };

		public event EventHandler<SetGCEventArgs> SetSyringeRequest = delegate { };

		public event EventHandler<EventArgs> GetConsumables = delegate { };

		public RampGraph theGraph {
			get {
				return graph;
			}
		}


		/// <summary>
		/// InitializeComponent must run first because the lines after it attach handlers to, and
		/// change, the controls it creates.
		/// </summary>
		public MethodEditor() {
			tsME.TraceEvent(TraceEventType.Information, 1, "MethodEditor Constructor");
			m_bReadOnlyMethod = false;
			InitializeComponent();

			txtSummary.DoubleClick += new EventHandler(txtSummary_DoubleClick);
			// Until there is a *reason* to way want to see the report:
			splEditorHousing.Panel1Collapsed = true;
			// Pages later receive this same reference in Setup, so the container and its pages all
			// point at one editor.
			theMethodEditor = this;
			graph.ShowHelp += new EventHandler<EventArgs>(graph_ShowHelp);

			// Starting at -1 makes the first Setup see no previous tab and skip saving a
			// selection.
			tabEditor.SelectedIndex = -1;

			Dock = DockStyle.Fill;

			// The static ToolstripClickHandler finds this editor through pageSelector.Parent.Tag,
			// so this link must exist before any toolbar click.
			tabEditor.Parent.Tag = this;
			Utility.FixControlMessageHandling(tabEditor);
			Agilent.Analytical.ColumnDB.DBAccess.DBHelp = this;
			Agilent.Analytical.AgGCDB.DBAccess.DBHelp = this;
		}


		/// <summary>
		/// Double-clicking the summary box empties it.
		/// </summary>
		private void txtSummary_DoubleClick(System.Object sender, System.EventArgs e) {
			txtSummary.Clear();
		}
		private void graph_ShowHelp(System.Object sender, System.EventArgs e) {
			HelpInfo.ShowDriverHelp("Graphical_Plots.htm");
		}

		/// <summary>
		/// Keeps whatever tab was selected before, with no sub-page location.
		/// </summary>
		public void Setup(GasChromatograph gc, bool isReadOnly) {
			Setup(gc, isReadOnly, EditorTabs.PREVIOUS, -1);
		}

		/// <summary>
		/// Rebuilds every page for gc. When startTab is not PREVIOUS it becomes the selected page
		/// and location is stored for that page's own inner tab. Visibility, the dirty flag and the
		/// notification guard are always put back in the finally block, even when gc is null or a
		/// step throws.
		/// </summary>
		public void Setup(GasChromatograph gc, bool isReadOnly, EditorTabs startTab, int location) {
			int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			tsME.TraceEvent(TraceEventType.Information, 1, "MethodEditor.Setup() on thread " + thread.ToString());
			m_bReadOnlyMethod = isReadOnly;
			try {
				GetActualsLookAndFeel();
				// The current selection is saved before the pages are disposed so
				// RestoreTabSelection below can return to it.
				int originalTab = tabEditor.SelectedIndex;
				if (originalTab >= 0) {
					SaveTabSelection(tabEditor, "ME" + tabEditor.Name);
				}

				// Hidden while rebuilding; m_notifying stays true until the finally block, so
				// StateChanged events raised while pages are created and bound are ignored.
				Visible = false;
				m_dirty = false;
				m_notifying = true;
				// Detaches the ramp graph from the old oven before the old pages go away.
				graph.RegisterOven(null);

				if (tabEditor.TabCount > 0) {
					foreach (TabPage tabPage in tabEditor.TabPages) {
						tabPage.Dispose();
					}
					tabEditor.TabPages.Clear();
				}

				m_GC = gc;

				// With no method the summary shows a message and the baseline is cleared; if Tag
				// is set, an exception is thrown instead, and the finally block still runs.
				if (gc == null) {
					tsME.TraceEvent(TraceEventType.Information, 1, "MethodEditor.Setup passed null gc object");
					txtSummary.Text = "No configuration currently available.";
					m_initialGC = null;
					if (Tag != null) {
						throw new NullReferenceException("Program Error: Empty Method Encountered!");
					}
				} else {
					// Serializing the contextual method and reading it back builds the baseline
					// from text rather than sharing m_GC's objects, so later edits to m_GC leave
					// it unchanged.
					string before = Utility.PutToXml(m_GC.ContextualMethod);
					m_initialGC = new GasChromatograph(Utility.GetFromXml<WS7890.Client.GCContextualMethod>(before));
					// Ramp states are reconciled before the pages are bound, so every page sees
					// the same on/off state for a source and the column it feeds.
					ConditionRampStates();
					// Settings must be open for this instrument before any tab selection is saved
					// or restored below.
					OpenSettings(m_GC.GCSerialNumber);
					FillSummary();

					Dictionary<string, int> pageTypes = LoadEditorTabs(tabEditor);

					// An explicit start page overwrites the stored selection so
					// RestoreTabSelection picks it, and the location is stored under that page's
					// own key.
					if (startTab != EditorTabs.PREVIOUS) {
						SaveTabSelection(MatchPage(pageTypes, startTab), "ME" + tabEditor.Name);
						SetLocationTab(startTab, location);
					}

					// Each page is wired on its own: a failing page is traced and the loop moves
					// on. Its tab text takes the editor's Label, which AttachToolBar later turns
					// into button text.
					foreach (TabPage tabPage in tabEditor.TabPages) {
						try {
							IGCComponentEditor iGCCE = tabPage.Controls[0] as IGCComponentEditor;
							if (iGCCE != null) {
								iGCCE.theMethodEditor = this;
								iGCCE.GC = gc;
								tabPage.Text = iGCCE.Label;
								if (m_bReadOnlyMethod) {
									iGCCE.EnableEditing(false);
								}
							}
							GCComponentEditor gce = iGCCE as GCComponentEditor;
							if (gce != null) {
								// Edits on a page reach Page_StateChanged, which revalidates and
								// marks the method dirty.
								gce.StateChanged += new EventHandler<EventArgs>(Page_StateChanged);
							}
						} catch (Exception iGCException) {
							tsME.TraceEvent(TraceEventType.Error, 1, "Set for GasChromatograph failed on tab {{{0}}} with error {{{1}}}", tabPage.Text, iGCException.ToString());
						}
					}

					gc.GCColumns.UpdateSources();

					// Several pages get a toolbar of buttons; a single page gets a fixed
					// one-pixel-high button header instead, which leaves its header almost
					// invisible.
					if (tabEditor.TabCount != 1) {
						AttachToolBar(tabEditor, GetIcons(pageTypes));
					} else {
						tabEditor.TabPages[0].Controls[0].GetType();
						tabEditor.SizeMode = TabSizeMode.Fixed;
						tabEditor.ItemSize = new Size(0, 1);
						tabEditor.Appearance = TabAppearance.Buttons;
					}

					// A previous tab that is out of range or hidden falls back to the oven page;
					// if there is no oven page, TryGetValue sets originalTab to 0.
					if (!IsTabPageVisible(tabEditor, originalTab)) {
						originalTab = (-1);
					}
					if (originalTab < 0) {
						pageTypes.TryGetValue("ovn", out originalTab);
					}
					RestoreTabSelection(tabEditor, "ME" + tabEditor.Name, originalTab);

					// Only the selected page is renewed here; the others are renewed when the
					// toolbar switches to them.
					GCComponentEditor editor = tabEditor.TabPages[tabEditor.SelectedIndex].Controls[0] as GCComponentEditor;
					if (editor != null) {
						editor.Renew();
					}

					// Colours each page's toolbar button by its current validity.
					ValidateGCMethod();
				}
			} catch (Exception ex) {
				tsME.TraceEvent(TraceEventType.Error, 1, "Setup for GasChromatograph failed: " + ex.ToString());
				throw ex;
			} finally {
				tsME.TraceEvent(TraceEventType.Information, 1, "MethodEditor.Setup() doing final tasks");
				// The graph splitter defaults to a quarter of the height or width when nothing is
				// stored.
				RestoreSetting(splEditor, "ME", 0.25);
				RestoreSetting(TopLevelControl as Form, string.Empty);
				// The HideGraph configuration setting collapses the graph panel whatever was
				// stored.
				if (Utility.GetConfigSetting<bool>("HideGraph", false)) {
					splEditor.Panel1Collapsed = true;
				}
				MethodEditorMnuShowGraphs.Checked = !splEditor.Panel1Collapsed;
				Visible = true;
				// Cleared again because the steps above can set the dirty flag while pages are
				// bound.
				m_dirty = false;
				m_notifying = false;
				splEditor.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);
				this.SizeChanged += new EventHandler(MethodEditor_SizeChanged);
				tsME.TraceEvent(TraceEventType.Information, 1, "MethodEditor.Setup() exiting");
				// On a 7820A model the context button is hidden; on any other model it opens the
				// context menu.
				if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model7820A)) {
					btnContext.Visible = false;
				} else {
					btnContext.BringToFront();
					btnContext.Click += new EventHandler(contextButton_Click);
				}
				// The barcode wizard button appears only on a 7890B model with ShowBarCodeWizard
				// set in configuration.
				if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model7890B) && Utility.GetConfigSetting<bool>("ShowBarCodeWizard", false)) {
					btnBCWiz.BringToFront();
					btnBCWiz.Click += delegate (object o, EventArgs e) {
						BarcodeWizard.Run(m_GC.GCSerialNumber);
					};
					btnBCWiz.Visible = true;
				} else {
					btnBCWiz.Visible = false;
				}
			}
		}

		/// <summary>
		/// Opens the editor's context menu at the top-left corner of the button.
		/// </summary>
		private void contextButton_Click(object sender, EventArgs e) {
			MethodEditorContextMenu.Show(sender as Control, 0, 0);
		}

		/// <summary>
		/// Stores the size of the enclosing form whenever this control is resized.
		/// </summary>
		private void MethodEditor_SizeChanged(object sender, EventArgs e) {
			// save current size
			SaveSetting(this.TopLevelControl as Form, string.Empty);
		}

		/// <summary>
		/// A page counts as visible when its index is in range and it has no toolbar button, or its
		/// button is visible, or its button text does not start with "_". So a button the user hid
		/// with Ctrl+Shift+click still counts, but a hidden "_" page does not.
		/// </summary>
		private static bool IsTabPageVisible(TabControl tabber, int pageIndex) {
			if (pageIndex < 0 || pageIndex >= tabber.TabCount) {
				return false;
			}
			ToolStripButton tsb = tabber.TabPages[pageIndex].Tag as ToolStripButton;
			if (tsb == null) {
				return true;
			}
			return tsb.Visible || (!tsb.Text.StartsWith("_"));
		}
		/// <summary>
		/// Same rule as the TabControl overload, applied to an XtraTabControl.
		/// </summary>
		private static bool IsTabPageVisible(DevExpress.XtraTab.XtraTabControl tabber, int pageIndex) {
			if (pageIndex < 0 || pageIndex >= tabber.TabPages.Count) {
				return false;
			}
			ToolStripButton tsb = tabber.TabPages[pageIndex].Tag as ToolStripButton;
			if (tsb == null) {
				return true;
			}
			return tsb.Visible || (!tsb.Text.StartsWith("_"));
		}

		/// <summary>
		/// Brings each inlet, auxiliary and pneumatic source into line with the flow ramps of the
		/// columns it feeds.
		/// </summary>
		private void ConditionRampStates() {
			if (m_GC == null) {
				return;
			}
			FixSource(m_GC.Inlets);
			FixSource(m_GC.Apcs);
			FixSource(m_GC.Pcms);
		}

		/// <summary>
		/// For each source channel connected to a column, the channel's known state wins; otherwise
		/// the column flow ramp's state is used; otherwise On. Both sides then get that value.
		/// Example: channel Unknown and column Off leaves both Off. A null or index error ends the
		/// whole pass silently, so any remaining sources are skipped.
		/// </summary>
		private void FixSource(GCGasSource[] sources) {
			try {
				foreach (GCGasSource source in sources) {
					for (int i = 0; i < source.NumberOfChannels; ++i) {
						int colId = source.GetConnectedColumn(source.ConnectionId(i));
						if (colId >= 0) {
							WS7890.Client.RampControl colFlo = m_GC.GCColumns.ColumnMethod[colId].Setpoints.Flow;
							WS7890.Client.OnOffState gasFlo = source.GetState(i);
							if (gasFlo == WS7890.Client.OnOffState.Unknown) {
								gasFlo = colFlo.State;
							}
							if (gasFlo == WS7890.Client.OnOffState.Unknown) {
								gasFlo = WS7890.Client.OnOffState.On;
							}
							colFlo.State = gasFlo;
							source.SetState(i, gasFlo);
						}
					}
				}
			} catch (NullReferenceException) {
			} catch (IndexOutOfRangeException) {
			}
		}

		/// <summary>
		/// Returns false when no method is loaded; otherwise pulls the current page into the method
		/// first so validation sees its latest values.
		/// </summary>
		public bool CheckValidity() {
			if (m_GC == null) {
				return false;
			}
			Extract();
			return ValidateGCMethod();
		}

		/// <summary>
		/// Calls ValidateChildren on the first IGCComponentEditor control of each page, colours
		/// that page's button and ANDs the results, so one invalid page makes the result false. Any
		/// exception also gives false.
		/// </summary>
		private bool ValidateGCMethod() {
			bool retval = true;
			m_notifying = true;
			try {
				foreach (TabPage tabPage in tabEditor.TabPages) {
					foreach (Control control in tabPage.Controls) {
						UserControl ctl = control as UserControl;
						if (ctl is IGCComponentEditor) {
							bool isValid = ctl.ValidateChildren();
							MarkTabValidity(tabPage, isValid);
							retval &= isValid;
							break;
						}
					}
				}
			} catch {
				retval = false;
			} finally {
				m_notifying = false;
			}
			return retval;
		}

		/// <summary>
		/// A page whose Tag holds no toolbar button is left alone; the colour is only set when it
		/// changes, which avoids needless repaints.
		/// </summary>
		internal static void MarkTabValidity(TabPage pg, bool isValid) {
			if (pg == null) {
				return;
			}
			ToolStripButton tsb = pg.Tag as ToolStripButton;
			if (tsb == null) {
				return;
			}
			Color useThisColor = isValid ? Color.FromKnownColor(KnownColor.Control) : AlarmColorTab;
			if (useThisColor == tsb.BackColor) {
				return;
			}
			tsb.BackColor = useThisColor;
		}

		/// <summary>
		/// Renews every page, because the method may have changed under them. When a page's Label
		/// gains or loses the "_" prefix, its button text and tooltip follow, and the button is
		/// shown when the prefix was removed or hidden when it was added. Errors are swallowed.
		/// </summary>
		public override void Renew() {
			try {
				// i.e. the gc may have itself changed.
				foreach (TabPage tabPage in tabEditor.TabPages) {
					foreach (Control control in tabPage.Controls) {
						GCComponentEditor editor = control as GCComponentEditor;
						if (editor != null) {
							bool oldVisible = editor.Label.StartsWith("_");
							editor.Renew();
							bool newVisible = editor.Label.StartsWith("_");
							if (oldVisible ^ newVisible) {
								ToolStripButton tsb = tabPage.Tag as ToolStripButton;
								tsb.Text = editor.Label;
								tsb.Visible = oldVisible;
								tsb.ToolTipText = editor.Label;
							}
						}
					} // end of Controls
				} // end of TabPages
			} catch {
				// Likely: method editor for shutdown instrument
			}
		}

		/// <summary>
		/// Ignored while m_notifying is set; otherwise any page edit revalidates all pages and
		/// marks the method dirty, which raises DirtyNotification on the change from clean to
		/// dirty.
		/// </summary>
		private void Page_StateChanged(object sender, EventArgs e) {
			if (m_notifying) {
				return;
			}
			ValidateGCMethod();
			this.IsDirty = true;
		}

		/// <summary>
		/// Saves and closes the shared settings, which affects every editor, then detaches
		/// handlers. It clears the Tag links between toolbar, buttons and pages before disposing so
		/// no references remain between them.
		/// </summary>
		protected void Shutdown() {
			tsME.TraceEvent(TraceEventType.Information, 1, "MethodEditor.Shutdown()");
			PersistSettings();
			txtSummary.DoubleClick -= new EventHandler(txtSummary_DoubleClick);
			graph.ShowHelp -= new EventHandler<EventArgs>(graph_ShowHelp);
			splEditor.SplitterMoved -= new SplitterEventHandler(OnSplitterMoved);
			this.SizeChanged -= new EventHandler(MethodEditor_SizeChanged);
			btnContext.Click -= new EventHandler(contextButton_Click);
			// Clean up the Selector, if it exists
			ToolStrip ts = tabEditor.Tag as ToolStrip;
			tabEditor.Tag = null;
			if (ts != null) {
				ts.Tag = null;
				ts.ItemClicked -= new ToolStripItemClickedEventHandler(ToolstripClickHandler);
				ts.OverflowButton.DropDown.ItemClicked -= new ToolStripItemClickedEventHandler(ToolstripClickHandler);
				ts.OverflowButton.DropDown.Tag = null;
				ts.MouseClick -= new MouseEventHandler(ts_MouseClick);
				foreach (ToolStripItem tsi in ts.Items) {
					tsi.Tag = null;
				}
				ts.Dispose();
			}
			// Clean up the tabs and their controls
			if (tabEditor.TabCount > 0) {
				tabEditor.SelectedIndexChanged -= new EventHandler(TabSelectHandler);
				tabEditor.SelectedIndexChanged -= new EventHandler(tabEditor_SelectedIndexChanged);
				foreach (TabPage tabPage in tabEditor.TabPages) {
					tabPage.Tag = null;
					tabPage.Dispose();
				}
				tabEditor.TabPages.Clear();
			}
			// Clean up the graphs
			graph.RegisterOven(null);

			m_GC = null;
		}

		/// <summary>
		/// Returns one icon per page, indexed by the page number stored in pageTypes; keys that are
		/// not listed, such as the index strings LoadEditorTabs uses for lines without a key, get
		/// the summary icon.
		/// </summary>
		private Bitmap[] GetIcons(Dictionary<string, int> pageTypes) {
			Bitmap[] icons = new Bitmap[tabEditor.TabCount];
			foreach (string pageKey in pageTypes.Keys) {
				int pageIdx = pageTypes[pageKey];

				switch (pageKey) {
					case "inj": icons[pageIdx] = i18N.inj; break;
					case "vlv": icons[pageIdx] = i18N.vlv; break;
					case "inl": icons[pageIdx] = i18N.inl; break;
					case "col": icons[pageIdx] = i18N.col; break;
					case "ovn": icons[pageIdx] = i18N.ovn; break;
					case "det": icons[pageIdx] = i18N.det; break;
					case "axy": icons[pageIdx] = i18N.axy; break;
					case "rte": icons[pageIdx] = i18N.rte; break;
					case "sig": icons[pageIdx] = i18N.sig; break;
					case "cfg": icons[pageIdx] = i18N.cfg; break;
					case "opt": icons[pageIdx] = i18N.opt; break;
					case "cnt": icons[pageIdx] = i18N.cnt; break;
					case "rdy": icons[pageIdx] = i18N.rdy; break;
					case "mss": icons[pageIdx] = i18N.mss; break;
					case "cal": icons[pageIdx] = i18N.cal; break;
					default: icons[pageIdx] = i18N.smy; break;
				}
			}
			return icons;
		}

		/// <summary>
		/// Maps a requested tab to its page index through the key LoadEditorTabs recorded. OVEN,
		/// PREVIOUS and any tab that was not loaded resolve to the oven page, or to 0 when there is
		/// no oven page either.
		/// </summary>
		private int MatchPage(Dictionary<string, int> editorTabs, EditorTabs index) {
			int retval = 0;
			bool found = false;
			switch (index) {
				case EditorTabs.CFT:
					found = editorTabs.TryGetValue("col", out retval);
					break;
				case EditorTabs.CONFIGURATION:
					found = editorTabs.TryGetValue("cfg", out retval);
					break;
				case EditorTabs.COUNTERS:
					found = editorTabs.TryGetValue("cnt", out retval);
					break;
				case EditorTabs.DETECTOR:
					found = editorTabs.TryGetValue("det", out retval);
					break;
				case EditorTabs.EVENTS:
					found = editorTabs.TryGetValue("rte", out retval);
					break;
				case EditorTabs.INJ:
					found = editorTabs.TryGetValue("inj", out retval);
					break;
				case EditorTabs.INLET:
					found = editorTabs.TryGetValue("inl", out retval);
					break;
				case EditorTabs.APPS:
					found = editorTabs.TryGetValue("opt", out retval);
					break;
				case EditorTabs.SIGNALS:
					found = editorTabs.TryGetValue("sig", out retval);
					break;
				case EditorTabs.THERMAL_AUX:
					found = editorTabs.TryGetValue("axy", out retval);
					break;
				case EditorTabs.VALVE:
					found = editorTabs.TryGetValue("vlv", out retval);
					break;
				case EditorTabs.READINESS:
					found = editorTabs.TryGetValue("rdy", out retval);
					break;
				case EditorTabs.CALCULATORS:
					found = editorTabs.TryGetValue("cal", out retval);
					break;
				case EditorTabs.MSS:
					found = editorTabs.TryGetValue("mss", out retval);
					break;
				default:
					break;
			}
			if (!found) {
				editorTabs.TryGetValue("ovn", out retval);
			}
			return retval;
		}

		/// <summary>
		/// Stores the inner-page location under a fixed key for the configuration, detector,
		/// injector, inlet and backflush pages; other tabs ignore it, and a negative location
		/// stores nothing.
		/// </summary>
		private void SetLocationTab(EditorTabs index, int location) {
			switch (index) {
				case EditorTabs.CONFIGURATION:
					SaveTabSelection(location, "ConfigPage");
					break;
				case EditorTabs.DETECTOR:
					SaveTabSelection(location, "DetPage");
					break;
				case EditorTabs.INJ:
					SaveTabSelection(location, "ALSPage");
					break;
				case EditorTabs.INLET:
					SaveTabSelection(location, "InletPage");
					break;
				case EditorTabs.APPS:
					SaveTabSelection(location, "BFPage");
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The Editors setting is a list with one editor per line, written as "assembly file, full
		/// type name, key"; an empty assembly field means the executing assembly. Each control that
		/// is created becomes a page, and the key maps to that page's index, with the line number
		/// used when no key is given. A failing line is traced and shown in a message box, unless
		/// HideTabException is set and the error is an ArgumentException.
		/// </summary>
		private Dictionary<string, int> LoadEditorTabs(TabControl tabEditor) {
			string editorString = Utility.GetConfigSetting<string>("Editors", "AgGC7890AlsME.dll, Agilent.Analytical.GC7890.Als.AlsMethodEditorControl, inj\r\nAgMSSEditor.dll, Agilent.Analytical.GC7890.NewMSSMethodEditor, mss\r\n , Agilent.Analytical.GC7890.GCModel.ValvesEditor, vlv\r\n , Agilent.Analytical.GC7890.GCModel.InletEditor, inl\r\n , Agilent.Analytical.GC7890.GCModel.ColumnsEditor, col\r\n , Agilent.Analytical.GC7890.GCModel.OvenEditor, ovn\r\n , Agilent.Analytical.GC7890.GCModel.DetectorEditor, det\r\n , Agilent.Analytical.GC7890.GCModel.AuxHeaterEditor, axy\r\n , Agilent.Analytical.GC7890.GCModel.RTEMethodControl, rte\r\n , Agilent.Analytical.GC7890.GCModel.SignalEditorControl, sig\r\n , Agilent.Analytical.GC7890.GCModel.ConfigEditor, cfg\r\n , Agilent.Analytical.GC7890.GCModel.Backflush, opt\r\nAgGC7890Counter.dll, Agilent.Analytical.GC7890.CounterMethodEditor, cnt\r\n , Agilent.Analytical.GC7890.GCModel.ReadinessEditor, rdy\r\nAg78xxCalculators.dll, Agilent.Analytical.GC7890.Calculators, cal");
			editorString.Replace("\r", string.Empty);
			string[] editors = editorString.Split('\n');
			Dictionary<string, int> pageTypes = new Dictionary<string, int>();
			bool hideException = false;
			hideException = Utility.GetConfigSetting<bool>("HideTabException", hideException);
			// Docking is turned off while pages are added and restored to Fill afterwards.
			tabEditor.Dock = DockStyle.None;
			for (int i = 0; i < editors.Length; ++i) {
				try {
					string[] splitter = editors[i].Split(new string[] { "," }, StringSplitOptions.None);
					UserControl control = CreateEditorTab(splitter[0], splitter[1], tabEditor);
					if (control == null) {
						throw new NullReferenceException(string.Format("Couldn't create object: {0}.{1}", splitter[0], splitter[1]));
					}
					// A duplicate key makes Add throw an ArgumentException after the page was
					// already added, so that page stays in the tab control without an entry in the
					// map.
					pageTypes.Add(splitter.Length > 2 ? splitter[2].Trim() : i.ToString(), tabEditor.TabCount - 1);
				} catch (Exception e) {
					tsME.TraceEvent(TraceEventType.Error, 1, "MethodEditor.LoadEditorTabs() Error on tab: " + editors[i] + e.ToString());
					if (!hideException || !(e is ArgumentException)) {
						MessageBox.Show(e.ToString(), editors[i]);
					}
				}
			}
			tabEditor.Dock = DockStyle.Fill;
			return pageTypes;
		}

		/// <summary>
		/// Assigning a method rebuilds the editor as editable and keeps the previous tab.
		/// </summary>
		public override GasChromatograph GC {
			set {
				Setup(value, false, EditorTabs.PREVIOUS, -1);
			}
		}

		/// <summary>
		/// Pulls the current page into the method and saves the tab and layout settings even in
		/// read-only mode; only the dirty check is skipped when the method is read-only.
		/// </summary>
		public override void Extract() {
			int currentTab = tabEditor.SelectedIndex;
			if (currentTab >= 0) {
				Extract(currentTab);
				SaveTabSelection(tabEditor, "ME" + tabEditor.Name);
			}
			SaveSetting(splEditor, "ME");
			SaveSetting(splEditorHousing, "ME");
			SaveSetting(this.TopLevelControl as Form, string.Empty);
			if (m_bReadOnlyMethod) {
				return;
			}
			CheckDirty(false);
		}

		/// <summary>
		/// Moves focus to the next control and back so the active control runs its validation,
		/// committing text that has been typed but not yet accepted.
		/// </summary>
		private void ForceEvaluation() {
			ForceEvaluation(this);
		}

		/// <summary>
		/// When no other control can take focus, SelectNextControl returns false and nothing
		/// happens.
		/// </summary>
		public static void ForceEvaluation(ContainerControl ui) {
			if (ui != null) {
				Control active = ui.ActiveControl;
				if (active != null && ui.SelectNextControl(active, true, true, true, true)) {
					// select that control after tabbing to another!
					active.Select();
				}
			}
		}

		/// <summary>
		/// Commits and validates one page, then copies its values into the method; a failure is
		/// traced and not thrown, and read-only mode does nothing.
		/// </summary>
		public void Extract(int editorPageIndex) {
			if (m_bReadOnlyMethod) {
				return;
			}
			try {
				ForceEvaluation();
				// Force the entries that are still proving to evaluate!!
				((UserControl)tabEditor.TabPages[editorPageIndex].Controls[0]).ValidateChildren();
				((IGCComponentEditor)tabEditor.TabPages[editorPageIndex].Controls[0]).Extract();
			} catch (Exception e) {
				tsME.TraceEvent(TraceEventType.Error, 1, "Extract failed: " + e.ToString());
			}
		}

		/// <summary>
		/// Uses the selected page's topic, or the general acquisition page when no page is selected
		/// or it is not an IGCComponentEditor.
		/// </summary>
		public override string HelpTopic {
			get {
				if (tabEditor.SelectedTab != null) {
					IGCComponentEditor page = tabEditor.SelectedTab.Controls[0] as IGCComponentEditor;
					if (page != null) {
						return page.HelpTopic;
					}
				}
				return "Acquisition/acquisition.htm";
			}
		}

		/// <summary>
		/// CreateEditorTab instanciates the UserControl component with the passed assembly file, and control name.
		/// Once the component is created, it then builds a new TabPage with a displayable name derived from the
		/// component name, and the TabCount of the TabPage.
		/// </summary>
		/// <param name="assemblyFile">Required. Path to assemblyFile</param>
		/// <param name="editorControl">Required. FQDN of the component to create</param>
		/// <param name="tabEditor">Tab Control hosting the created controls.</param>
		/// <returns>UserControl</returns>
		public static UserControl CreateEditorTab(string assemblyFile, string editorControl, TabControl tabEditor) {
			// The page title is the last dotted part of the type name plus the current page count,
			// for example OvenEditor5 when five pages exist; Setup later replaces it with the
			// editor's Label. Returns null without adding a page when the control cannot be
			// created.
			UserControl editor = CreateEditorControl(assemblyFile, editorControl);

			if (editor == null) {
				return null;
			}
			string[] names = editorControl.Split('.');
			TabPage page = new TabPage(names[names.Length - 1] + (tabEditor.TabCount).ToString());
			tabEditor.TabPages.Add(page);
			page.Controls.Add(editor);
			editor.Dock = DockStyle.Fill;
			editor.AutoScroll = true;
			return editor;
		}

		/// <summary>
		/// Same as the TabControl overload for an XtraTabControl; the new page is sized to the
		/// control before the editor is added.
		/// </summary>
		public static UserControl CreateEditorTab(string assemblyFile, string editorControl, DevExpress.XtraTab.XtraTabControl tabEditor) {
			UserControl editor = CreateEditorControl(assemblyFile, editorControl);

			if (editor == null) {
				return null;
			}
			string[] names = editorControl.Split('.');
			DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
			page.Text = names[names.Length - 1] + (tabEditor.TabPages.Count).ToString();
			tabEditor.TabPages.Add(page);
			page.Size = tabEditor.Size;
			page.Controls.Add(editor);
			editor.Dock = DockStyle.Fill;
			editor.AutoScroll = true;
			return editor;
		}

		/// <summary>
		/// Resolves assemblyFile against the directory of the executing assembly and creates
		/// editorControl from it, returning null after tracing on any failure. asm is set to null
		/// before LoadFrom so the trace message can tell a load failure from a missing or
		/// wrong-typed control.
		/// </summary>
		public static UserControl CreateEditorControl(string assemblyFile, string editorControl) {
			assemblyFile = assemblyFile.Trim();
			editorControl = editorControl.Trim();
			string editorAssemblyFile = string.Empty;
			Assembly asm = null;
			UserControl ctl = null;
			try {
				asm = Assembly.GetExecutingAssembly();
				if (!string.IsNullOrEmpty(assemblyFile)) {
					editorAssemblyFile = Path.Combine(Path.GetDirectoryName(asm.Location), assemblyFile);
					asm = null;
					asm = Assembly.LoadFrom(editorAssemblyFile);
				}
				ctl = (UserControl)asm.CreateInstance(editorControl);
				if (ctl == null) {
					throw new Exception("Couldn't find " + editorControl);
				}
			} catch (Exception e) {
				string exceptionMsg = string.Format(" {1} {2}{0}{3}", Environment.NewLine, editorAssemblyFile, editorControl, e.ToString());
				string tag =
					asm == null
					? "CreateEditorTab: Assembly.LoadFrom Failed for"
					: ctl == null
					? "CreateEditorTab: User Control not loaded for"
					: "CreateEditorTab: Unknown failure for";
				tsME.TraceEvent(TraceEventType.Error, 1, tag + exceptionMsg);
			}
			return ctl;
		}

		/// <summary>
		/// Shared by both splitters; each ratio is stored under "ME" plus the splitter's name.
		/// </summary>
		private void OnSplitterMoved(object sender, SplitterEventArgs e) {
			SplitContainer sc = sender as SplitContainer;
			SaveSetting(sc, "ME");
		}

		/// <summary>
		/// Reads the menu item's checked state, which CheckOnClick has already toggled when the
		/// item is clicked, and stores the new layout.
		/// </summary>
		public void ToggleSummaryPanel() {
			// Toggle the panel state
			splEditorHousing.Panel1Collapsed = !MethodEditorMnuShowSummary.Checked;
			// Save the new panel state
			SaveSetting(splEditorHousing, "ME");
		}

		/// <summary>
		/// AddStatusControl adds the StatusControl to the top panel.
		/// </summary>
		public void AddStatusControl(UserControl ctl) {
			// Restores the summary splitter before the status control is docked into its top
			// panel, and keeps the menu check in step with the restored state.
			RestoreSetting(splEditorHousing, "ME", 0.25);
			MethodEditorMnuShowSummary.Checked = !splEditorHousing.Panel1Collapsed;
			splEditorHousing.Panel1.Controls.Add(ctl);
			ctl.BringToFront();
			ctl.Dock = DockStyle.Fill;
			splEditorHousing.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);
		}

		/// <summary>
		/// Only the selected page receives status updates; exceptions are counted and shown once
		/// per m_statusFreq occurrences.
		/// </summary>
		public override void DistributeStatusInfo(WS7890.Client.StatusEx statusEx) {
			if (statusEx == null || statusEx.status == null) {
				return;
			}
			try {
				if (tabEditor.SelectedTab != null && tabEditor.SelectedTab.Controls.Count > 0) {
					GCComponentEditor editor = tabEditor.SelectedTab.Controls[0] as GCComponentEditor;
					if (editor != null) {
						editor.DistributeStatusInfo(statusEx);
					}
				}
			} catch (Exception ex) {
				++m_statusException;
				if ((m_statusException % m_statusFreq) == 0) {
					MessageBox.Show(
						ex.ToString(),
						"Unexpected exception distributing status info: #" + Convert.ToString(1 + m_statusException / m_statusFreq)
					);
				}
			}
		}

		/// <summary>
		/// data is an XML list of XML strings: front and back liner, front and back syringe, then
		/// an optional column list. Fewer than four entries are ignored. Both the method and the
		/// baseline get the consumables, so they do not show up as edits.
		/// </summary>
		public void DistributeConsumableData(string data) {
			if (string.IsNullOrEmpty(data)) {
				return;
			}
			List<string> holder = Utility.GetFromXml<List<string>>(data);
			if (holder.Count < 4) {
				return;
			}
			Liner[] liners = new Liner[] { Utility.GetFromXml<Liner>(holder[0]), Utility.GetFromXml<Liner>(holder[1]) };
			Syringe[] syringes = new Syringe[] { Utility.GetFromXml<Syringe>(holder[2]), Utility.GetFromXml<Syringe>(holder[3]) };
			WS7890.Client.GC_ColumnInfo[] columns = null;
			if (holder.Count > 4) {
				columns = Utility.GetFromXml<List<WS7890.Client.GC_ColumnInfo>>(holder[4]).ToArray();
			}
			m_GC.ApplyConsumables(liners, syringes, columns);
			m_initialGC.ApplyConsumables(liners, syringes, columns);
			ConsumablesChanged();
		}

		/// <summary>
		/// Tells the first GCComponentEditor on each page that consumables changed.
		/// </summary>
		public override void ConsumablesChanged() {
			foreach (TabPage tabPage in tabEditor.TabPages) {
				foreach (Control control in tabPage.Controls) {
					GCComponentEditor editor = control as GCComponentEditor;
					if (editor != null) {
						editor.ConsumablesChanged();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Starts from defaults, then reads ActualsLandF as six space-separated words: border
		/// style, text colour name, back colour name, bold, hide setpoint, tooltip, for example
		/// "FixedSingle Red White true false true". Any other word count keeps the defaults. A
		/// parse error leaves earlier fields set and later ones at defaults, and shows a warning.
		/// </summary>
		public void GetActualsLookAndFeel() {
			ActualsBorder = BorderStyle.None;
			ActualsTextColor = Color.Blue;
			ActualsBgColor = Color.FromName("Control");
			ActualsBold = false;
			ActualsHideSetpoint = false;
			ActualsTooltip = false;
			string[] landf = Utility.GetConfigSetting<string>("ActualsLandF", string.Empty).Split();
			if (landf.Length == 6) {
				try {
					ActualsBorder = (BorderStyle)Enum.Parse(typeof(BorderStyle), landf[0], true);
					ActualsTextColor = Color.FromName(landf[1]);
					ActualsBgColor = Color.FromName(landf[2]);
					ActualsBold = bool.Parse(landf[3]);
					ActualsHideSetpoint = bool.Parse(landf[4]);
					ActualsTooltip = bool.Parse(landf[5]);
				} catch (Exception theException) {
					MessageBox.Show(theException.Message, "Error specifying Actuals Look and Feel!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Reading this while clean calls Extract, which pulls the current page and reruns the
		/// comparison, so the getter can change the flag and raise DirtyNotification. The setter
		/// raises the event only on the change from false to true.
		/// </summary>
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsDirty {
			get {
				if (!m_dirty) {
					Extract();
				}
				return m_dirty;
			}
			set {
				if (m_dirty != value) {
					m_dirty = value;
					if (m_dirty) {
						OnDirtyNotification(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Raises DirtyNotification.
		/// </summary>
		protected virtual void OnDirtyNotification(EventArgs e) {
			this.DirtyNotification(this, e);
		}

		/// <summary>
		/// Exports all edits into the contextual method, revalidates, and diffs the baseline
		/// against a method built from that contract; any audit entry marks the method dirty.
		/// Returns null when no method or baseline is loaded, on an exception (after a message
		/// box), or when already dirty and always is false. Passing true forces the comparison and
		/// returns the entries.
		/// </summary>
		private AuditTrailEntryType[] CheckDirty(bool always = false) {
			try {
				if (m_GC == null || m_initialGC == null) {
					return null;
				}
				if (!always && m_dirty) {
					return null;
				}

				m_GC.ExportToContract(m_GC.ContextualMethod);
				ValidateGCMethod();
				AuditTrailEntryType[] tmp = m_initialGC.GetAuditTrail(new GasChromatograph(m_GC.ContextualMethod)).AuditTrailEntryType;
				IsDirty = (tmp.Length > 0);
				return tmp;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Online boxes only get actual and setpoint headers; offline boxes also get the configured
		/// actuals style. Does nothing before a method editor reference exists.
		/// </summary>
		public void SetActualsLookAndFeel(bool online, SetpointAndActual[] spacts, QuantityProvider qtyProvider) {
			if (theMethodEditor == null) {
				return;
			}
			foreach (SetpointAndActual spac in spacts) {
				spac.AutoScaleMode = AutoScaleMode.None;
				spac.HasActual = online;
				if (online) {
					if (spac.ShowHeaders) {
						spac.HeaderActualText = i18N.Actual;
						spac.HeaderSetpointText = i18N.Setpoint;
					}
				} else {
					if (spac.ShowHeaders) {
						spac.HeaderActualText = string.Empty;
						spac.HeaderSetpointText = i18N.Setpoint;
					}
					spac.BackColor = this.BackColor;
					spac.ActualBackColor = ActualsBgColor;
					spac.ActualForeColor = ActualsTextColor;
					spac.ActualBorderStyle = ActualsBorder;
					spac.ActualTextBox.Font = new Font(spac.ActualTextBox.Font, ActualsBold ? FontStyle.Bold : FontStyle.Regular);
					qtyProvider.SetNoTooltip(spac.ActualTextBox, !ActualsTooltip);
					// SetpointTurnedOn is forced on while the off message is assigned and put back
					// afterwards, so the box keeps its on/off state; the message is the OFF text
					// when setpoints are hidden, otherwise a fixed marker string.
					bool currentEnabled = spac.SetpointTurnedOn;
					spac.SetpointTurnedOn = true;
					spac.SetpointOffMessage = ActualsHideSetpoint ? GC7890.u18N.OFF : "@!";
					spac.SetpointTurnedOn = currentEnabled;
				}
			}
		}

		private void tabEditor_DoubleClick(object sender, EventArgs e) {
			ToggleSummaryPanel();
		}

		/// <summary>
		/// Every tab change reruns the dirty check unless the method is already dirty.
		/// </summary>
		private void tabEditor_SelectedIndexChanged(object sender, EventArgs e) {
			CheckDirty(false);
		}

		/// <summary>
		/// Needs at least one icon per page, otherwise nothing happens. Each button and page point
		/// at each other through Tag, page titles are cleared so only buttons show labels, and
		/// labels starting with "_" start hidden. An existing toolbar in tabber.Tag is refilled;
		/// otherwise a new one is docked at the top of the parent, and the tab header height
		/// becomes the toolbar height minus 3 so the toolbar covers it.
		/// </summary>
		public static void AttachToolBar(TabControl tabber, Bitmap[] icons) {
			if (tabber.TabCount <= 0) {
				return;
			}
			if (icons.Length < tabber.TabCount) {
				return;
			}
			ToolStripButton[] btns = new ToolStripButton[tabber.TabCount];
			for (int i = 0; i < btns.Length; ++i) {
				btns[i] = new ToolStripButton(tabber.TabPages[i].Text, icons[i]);
				if (btns[i].Text.StartsWith("_")) {
					btns[i].Visible = false;
				}
				btns[i].ImageAlign = ContentAlignment.MiddleCenter;
				btns[i].ImageTransparentColor = Color.Magenta;
				btns[i].Name = btns[i].Text;
				btns[i].ImageScaling = ToolStripItemImageScaling.SizeToFit;
				btns[i].Padding = new Padding(6, 4, 6, 4);
				btns[i].TextAlign = ContentAlignment.BottomCenter;
				btns[i].TextImageRelation = TextImageRelation.ImageAboveText;
				btns[i].DisplayStyle = s_showTextWithIcons ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
				btns[i].Tag = tabber.TabPages[i];
				btns[i].Checked = tabber.SelectedIndex == i;
				btns[i].AutoSize = true;
				// take the text off the tab image:
				tabber.TabPages[i].Text = string.Empty;
				tabber.TabPages[i].Tag = btns[i];
			}
			ToolStrip ts = tabber.Tag as ToolStrip;
			if (ts != null) {
				ts.Items.Clear();
				ts.Items.AddRange(btns);
			} else {
				// The items are added after construction: Mono's ToolStrip(items) constructor leaves
				// their Owner unset, and an item without owner is never painted.
				ts = new ToolStrip();
				ts.Items.AddRange(btns);
				ts.AllowItemReorder = true;
				ts.GripStyle = ToolStripGripStyle.Hidden;
				ts.ImageScalingSize = new Size(36, 36);
				ts.Location = new Point(0, 0);
				ts.Dock = DockStyle.Top;
				ts.Name = "AttachedToolBar";
				tabber.Parent.Controls.Add(ts);
				tabber.ItemSize = new Size(tabber.ItemSize.Width, ts.Height - 3);
				ts.Tag = tabber;
				tabber.Tag = ts;
				ts.MouseClick += new MouseEventHandler(ts_MouseClick);
				ts.ItemClicked += new ToolStripItemClickedEventHandler(ToolstripClickHandler);
				// Mono raises a click on a button in the overflow menu on that menu only.
				ts.OverflowButton.DropDown.Tag = tabber;
				ts.OverflowButton.DropDown.ItemClicked += new ToolStripItemClickedEventHandler(ToolstripClickHandler);
				tabber.SelectedIndexChanged += new EventHandler(TabSelectHandler);
			}
			ts.ShowItemToolTips = !s_showTextWithIcons;
			ts.BringToFront();
			ts.Renderer = new ButtonRenderer();
			tabber.Invalidate();
		}

		/// <summary>
		/// Acts only while Ctrl+Shift is held. A left click on a button offers to hide it; a left
		/// click on empty space offers to show hidden buttons again except those labelled "_". Any
		/// other mouse button switches between icon-only with tooltips and icon-with-text, then
		/// refits the tab header height.
		/// </summary>
		private static void ts_MouseClick(object sender, MouseEventArgs e) {
			if (Control.ModifierKeys != (Keys.Control | Keys.Shift)) {
				return;
			}
			ToolStrip ts = sender as ToolStrip;
			if (e.Button == MouseButtons.Left) {
				ToolStripButton tsb = ts.GetItemAt(e.Location) as ToolStripButton;
				if (tsb == null) {
					// need to show hiden items if any
					if (DialogResult.Yes == MessageBox.Show("Re-show any hidden buttons?", "", MessageBoxButtons.YesNo)) {
						foreach (ToolStripItem tsi in ts.Items) {
							ToolStripButton tsb2 = tsi as ToolStripButton;
							if (tsb2 != null && !tsb2.Visible && !tsb2.Text.StartsWith("_")) {
								tsb2.Visible = true;
							}
						}
					}
				} else {
					if (DialogResult.Yes == MessageBox.Show("Hide this button?", tsb.Text, MessageBoxButtons.YesNo)) {
						tsb.Visible = false;
					}
				}
			} else {
				bool showTT = !ts.ShowItemToolTips;
				ts.ShowItemToolTips = showTT;
				foreach (ToolStripItem tsi in ts.Items) {
					ToolStripButton tsb = tsi as ToolStripButton;
					if (tsb != null) {
						tsb.DisplayStyle = showTT ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
					}
				}
				TabControl tc = ts.Tag as TabControl;
				tc.ItemSize = new Size(tc.ItemSize.Width, ts.Height - 3);
			}
		}

		/// <summary>
		/// Keeps the button checks matched to the selected page and stores the selection under the
		/// tab control's Name.
		/// </summary>
		private static void TabSelectHandler(object sender, EventArgs e) {
			TabControl pageSelector = sender as TabControl;
			if (pageSelector == null) {
				return;
			}
			for (int i = 0; i < pageSelector.TabCount; ++i) {
				ToolStripButton tsb = pageSelector.TabPages[i].Tag as ToolStripButton;
				if (tsb != null) {
					tsb.Checked = (i == pageSelector.SelectedIndex);
				}
			}
			SaveTabSelection(pageSelector, pageSelector.Name);
		}

		/// <summary>
		/// sender is the toolbar or its overflow drop-down, and both carry the tab control in Tag.
		/// Clicking the current page's button does nothing. In edit mode the old page is committed
		/// first: an InvalidOperationException cancels the switch, an InvalidExpressionException is
		/// ignored, and any other error is shown before the switch goes ahead.
		/// </summary>
		private static void ToolstripClickHandler(object sender, ToolStripItemClickedEventArgs e) {
			// It must be a ToolStripButton to do anything!
			ToolStripButton tsb = e.ClickedItem as ToolStripButton;
			if (tsb == null) {
				return;
			}
			// It must be a TabControl to do anything!
			TabControl pageSelector = (sender as ToolStrip).Tag as TabControl;
			if (pageSelector == null) {
				return;
			}
			TabPage oldPage = pageSelector.SelectedTab;
			if ((Object)oldPage == tsb.Tag) {
				return;
			}
			MethodEditor me = pageSelector.Parent.Tag as MethodEditor;
			bool roMode = (me != null && me.ReadOnlyMode);

			if (!roMode) {
				try {
					MethodEditor.ForceEvaluation(me);
					((IGCComponentEditor)oldPage.Controls[0]).Extract();
				} catch (Exception exx) {
					if (exx is System.InvalidOperationException) {
						return;
					}
					if (!(exx is InvalidExpressionException)) {
						MessageBox.Show(exx.Message, "Recoverable Extract Error");
						// Holding Ctrl+Shift adds the full exception text to the message.
						if (Control.ModifierKeys == (Keys.Control | Keys.Shift)) {
							MessageBox.Show(exx.ToString());
						}
					}
				}
			}
			// The new page is renewed after selection so it shows any changes the old page made to
			// the method.
			try {
				pageSelector.SelectedTab = tsb.Tag as TabPage;
				if (!roMode) {
					GCComponentEditor gce = pageSelector.SelectedTab.Controls[0] as GCComponentEditor;
					if (gce != null) {
						gce.Renew();
					}
				}
			} catch (Exception exx) {
				MessageBox.Show(exx.Message, "Recoverable Refresh Error");
				if (Control.ModifierKeys == (Keys.Control | Keys.Shift)) {
					MessageBox.Show(exx.ToString());
				}
			}
		}

		/// <summary>
		/// Follows nested ActiveControl links down to the focused leaf and checks whether it is a
		/// TextBox; a container with no active control gives false.
		/// </summary>
		private static bool IsCurrentControlATextBox(Control ctl) {
			ContainerControl cc = ctl as ContainerControl;
			if (cc == null) {
				return ctl is TextBox;
			}
			return IsCurrentControlATextBox(cc.ActiveControl);
		}

		/// <summary>
		/// Anything that is not a MethodEditor counts as editable.
		/// </summary>
		private static bool GetReadOnly(object tag) {
			MethodEditor me = tag as MethodEditor;
			return me == null ? false : me.ReadOnlyMode;
		}

		private void txtSummaryMnuCopy_Click(object sender, EventArgs e) {
			Clipboard.SetText(txtSummary.Text);
		}

		/// <summary>
		/// Pulls the current page first when editable so the report reflects unsaved edits.
		/// </summary>
		private void txtSummaryMnuUpdate_Click(object sender, EventArgs e) {
			if (!m_bReadOnlyMethod) {
				Extract();
			}
			FillSummary();
		}

		/// <summary>
		/// The report is the method parameters followed by the configuration parameters; a failure
		/// appends the exception text.
		/// </summary>
		private void FillSummary() {
			txtSummary.Clear();
			try {
				txtSummary.Text = m_GC.ReportParameters() + m_GC.GCConfigurationParameters();
			} catch (Exception ex) {
				txtSummary.Text += "\r\nError in report generation:\r\n\r\n" + ex.ToString();
			}
		}

		private void txtSummaryMnuContext_Click(object sender, EventArgs e) {
			txtSummary.Text = m_GC.DumpContext();
		}

		protected virtual void OnUploadRequest(EventArgs e) {
			this.UploadRequest(this, e);
		}
		/// <summary>
		/// Diameter, length or both are sent with their Specified flags set according to the
		/// calibration mode; None and NoDB send only the timestamp and column number.
		/// </summary>
		internal void CalibrateColumnAtGc(int columnNumber, ColumnEx column) {
			WS7890.Client.CalibrationInfo calData = new WS7890.Client.CalibrationInfo();
			calData.TimeStamp = column.CalibrationDateTime;
			calData.ColumnNumber = columnNumber;
			switch (column.CalibrationMode) {
				case CalibrationModeID.Diameter:
					calData.NewDiameterSpecified = true;
					calData.NewDiameter = column.ActualDiameter;
					break;
				case CalibrationModeID.Length:
					calData.NewLengthSpecified = true;
					calData.NewLength = column.ActualLength;
					break;
				case CalibrationModeID.Both:
					calData.NewDiameterSpecified = true;
					calData.NewDiameter = column.ActualDiameter;
					calData.NewLengthSpecified = true;
					calData.NewLength = column.ActualLength;
					break;
				case CalibrationModeID.None:
					break;
				case CalibrationModeID.NoDB:
					break;
			}
			OnCalibrateColumnRequest(new SetGCEventArgs(calData));
		}
		protected virtual void OnCalibrateColumnRequest(SetGCEventArgs e) {
			this.CalibrateRequest(this, e);
		}

		/// <summary>
		/// The button shows only when the column reports a lock state, and its text offers the
		/// opposite action; returns whether the column is locked.
		/// </summary>
		internal bool SetColumnLockButton(Button btn, int columnId) {
			WS7890.Client.GC_ColumnInfo colDef = m_GC.GCColumns.ColumnConfiguration[columnId];
			btn.Visible = colDef.LockedSpecified;
			btn.Tag = columnId;
			if (!colDef.LockedSpecified) {
				return false;
			}
			btn.Text = colDef.Locked ? i18N.UnlockColumn : i18N.LockColumn;
			return colDef.Locked;
		}
		/// <summary>
		/// Returns Abort for a negative column, Cancel when the user declines, Yes after locking
		/// and No after unlocking. The column number is made 1-based for the dialog title and the
		/// request, so index 0 shows as column 1. Locking copies the inventory column's EMF data by
		/// serial number before the request is raised.
		/// </summary>
		internal DialogResult HandleColumnLockClick(Button btn, int columnId) {
			DialogResult dr = DialogResult.Abort;
			if (columnId < 0) {
				return dr; // only case should be in the extreme
			}
			WS7890.Client.GC_ColumnInfo colDef = m_GC.GCColumns.ColumnConfiguration[columnId];
			++columnId;
			if (colDef.Locked) {
				dr = MessageBox.Show(i18N.UnlockColumnMsg, string.Format(i18N.UnlockColumnTitleFmt, columnId), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			} else {
				dr = MessageBox.Show(i18N.LockColumnMsg, string.Format(i18N.LockColumnTitleFmt, columnId), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			}
			if (dr == DialogResult.OK) {
				dr = colDef.Locked ? DialogResult.No : DialogResult.Yes;
				colDef.Locked = !colDef.Locked;
				colDef.LockedSpecified = true;
				if (colDef.Locked) {
					AgGCDB.Column theColumn = AgGCDB.Column.GetInventoryColumn(colDef.SerialNumber);
					if (theColumn != null) {
						colDef.EMFs = Utility.GetFromXml<List<WS7890.Client.EMF>>(theColumn.EMFData).ToArray();
					}
				}
				OnLockColumnRequest(new SetGCEventArgs(new WS7890.Client.ColumnBarcodeData() {
					ColumnDefinition = colDef,
					ColumnId = columnId,
					StatusCode = 0,
				}));
				// Converts the 1-based number back to an index to refresh the button text.
				SetColumnLockButton(btn, columnId - 1);
			}
			return dr;
		}
		protected virtual void OnLockColumnRequest(SetGCEventArgs e) {
			this.LockColumnRequest(this, e);
		}

		/// <summary>
		/// Sends a liner to the instrument; Location is 1-based and Position 0-based, so location 1
		/// becomes position 0.
		/// </summary>
		public void HandleSetLinerRequest(AgGCDB.Liner liner) {
			// Convert AGDB object to contract object
			OnSetLinerRequest(new SetGCEventArgs(new WS7890.Client.LinerBarcodeData() {
				Position = liner.Location - 1,
				LinerInfo = new WS7890.Client.LinerInfo() {
					Description = liner.Description,
					LotNumber = liner.LotNumber,
					Manufacturer = liner.Manufacturer,
					PartNumber = liner.PartNumber,
					UserDatabaseID = liner.Id,
					Volume = liner.Volume,
				},
			}));
		}
		protected virtual void OnSetLinerRequest(SetGCEventArgs e) {
			this.SetLinerRequest(this, e);
		}

		/// <summary>
		/// Sends the syringe with a 0-based position, then stores it locally: location 1 is the
		/// front tower and every other value the back.
		/// </summary>
		public void HandleSetSyringeRequest(AgGCDB.Syringe syringe) {
			OnSetSyringeRequest(new SetGCEventArgs(new WS7890.Client.SyringeBarcodeData() {
				Position = syringe.Location - 1,
				SyringeInfo = new WS7890.Client.SyringeInfo() {
					Description = syringe.Description,
					LotNumber = syringe.LotNumber,
					Manufacturer = syringe.Manufacturer,
					PartNumber = syringe.PartNumber,
					UserDatabaseID = syringe.Id,
					Volume = syringe.Volume,
					NeedlePartNumber = syringe.NeedlePartNumber,
				},
			}));
			if (syringe.Location == 1) {
				m_GC.ALS.FrontSyringe = syringe;
			} else {
				m_GC.ALS.BackSyringe = syringe;
			}
			ConsumablesChanged();
		}
		protected virtual void OnSetSyringeRequest(SetGCEventArgs e) {
			this.SetSyringeRequest(this, e);
		}

		/// <summary>
		/// Returns true, meaning access denied, unless a subscriber clears Cancel.
		/// </summary>
		protected virtual bool OnInstrumentAccessNotification(System.ComponentModel.CancelEventArgs e) {
			e.Cancel = true;
			this.InstrumentAccessNotification(this, e);
			return e.Cancel;
		}

		private void MethodEditorMnuDoUpload_Click(object sender, EventArgs e) {
			OnUploadRequest(e);
		}

		private void MethodEditorMnuDoDownload_Click(object sender, EventArgs e) {
			OnDownloadRequest(e);
		}

		private void MethodEditMnuValidate_Click(object sender, EventArgs e) {
			bool isValid = CheckValidity();
			MessageBox.Show("Method is Valid? " + Convert.ToString(isValid));
		}

		/// <summary>
		/// Forces a comparison even if already dirty; the differences are shown as XML and appended
		/// to the summary.
		/// </summary>
		private void MethodEditorMnuShowEdits_Click(object sender, EventArgs e) {
			if (m_GC == null) {
				return;
			}
			CheckValidity();
			AuditTrailEntryType[] edits = CheckDirty(true);
			if (Utility.IsNullOrEmpty(edits)) {
				return;
			}
			string data = Utility.PutToXml(edits);
			Display.Start(data, "Method has changed!");
			txtSummary.Text += data;
		}

		protected virtual void OnDownloadRequest(EventArgs e) {
			this.DownloadRequest(this, e);
		}

		/// <summary>
		/// Collapses the graph when the menu check is cleared and stores the layout.
		/// </summary>
		private void MethodEditorMnuShowGraphs_Click(object sender, EventArgs e) {
			splEditor.Panel1Collapsed = !MethodEditorMnuShowGraphs.Checked;
			SaveSetting(splEditor, "ME");
		}

		private void MethodEditorMnuShowSummary_Click(object sender, EventArgs e) {
			try {
				ToggleSummaryPanel();
			} catch (Exception) {
				// NO OP!
			}
		}

		private void MethodEditorMnuShowText_Click(object sender, EventArgs e) {
			if (MethodEditorMnuShowText.Checked) {
				txtSummary.BringToFront();
			} else {
				txtSummary.SendToBack();
			}
		}

		private void MethodEditorMnuBlastImport_Click(object sender, EventArgs e) {
			this.ImportRequest(sender, e);
		}

		private void MethodEditorMnuBlastExport_Click(object sender, EventArgs e) {
			this.ExportRequest(sender, e);
		}

		/// <summary>
		/// Ctrl+Shift on an editable method shows the diagnostic items. Without it a 7820A model
		/// gets no menu. The access check only decides which items are enabled; Cancel is then
		/// cleared so the menu still opens. A trailing "*" on the text item marks a dirty method.
		/// </summary>
		private void OnOpeningContextMenu(object sender, CancelEventArgs e) {
			bool showAll = Control.ModifierKeys == (Keys.Shift | Keys.Control) && !m_bReadOnlyMethod;
			if (!showAll && Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model7820A)) {
				e.Cancel = true;
				return;
			}
			bool canceled = OnInstrumentAccessNotification(e);
			e.Cancel = false;
			MethodEditorMnuShowSummary.Enabled = !canceled || showAll;
			MethodEditorMnuDoUpload.Enabled = MethodEditorMnuDoDownload.Enabled = (!canceled) & !m_bReadOnlyMethod;
			MethodEditorMnuShowText.Visible = showAll;
			MethodEditorMnuShowEdits.Visible = showAll && m_dirty;
			MethodEditMnuValidate.Visible = showAll;
			MethodEditorMnuBlastImport.Visible = showAll;
			MethodEditorMnuBlastExport.Visible = showAll;
			if (showAll) {
				bool hasStar = MethodEditorMnuShowText.Text.EndsWith("*");
				if (hasStar && !m_dirty) {
					MethodEditorMnuShowText.Text = MethodEditorMnuShowText.Text.Replace("*", string.Empty);
				}
				if ((!hasStar && m_dirty)) {
					MethodEditorMnuShowText.Text += "*";
				}
			}
			ForceEvaluation();
		}

		/// <summary>
		/// Static: writes and closes the shared settings and clears the serial number so the next
		/// OpenSettings opens a file again.
		/// </summary>
		public static void PersistSettings() {
			if (Settings != null) {
				Settings.SaveSettingsToFile();
				Settings.Close();
				Settings.Dispose();
				Settings = null;
				SettingsSN = string.Empty;
			}
		}

		/// <summary>
		/// An empty serial number uses a fixed placeholder name. The file is reopened only when the
		/// serial changes: switching from instrument A to B saves A's settings first.
		/// </summary>
		public static void OpenSettings(string serialNumber) {
			if (string.IsNullOrEmpty(serialNumber)) {
				serialNumber = "NoSerialNumber";
			}
			if (serialNumber.CompareTo(SettingsSN) != 0) {
				PersistSettings();
				Settings = new DriverSettings("EditorSettings.xml", serialNumber);
				SettingsSN = serialNumber;
			}
		}

		public static void SaveTabSelection(TabControl tabber, string id) {
			if (Settings != null) {
				Settings.SetValue(id, tabber.SelectedIndex);
			}
		}
		public static void SaveTabSelection(DevExpress.XtraTab.XtraTabControl tabber, string id) {
			if (Settings != null) {
				Settings.SetValue(id, tabber.SelectedTabPageIndex);
			}
		}
		/// <summary>
		/// Negative indexes are not stored.
		/// </summary>
		private static void SaveTabSelection(int tabIndex, string id) {
			if (Settings != null && tabIndex >= 0) {
				Settings.SetValue(id, tabIndex);
			}
		}
		public static void RestoreTabSelection(TabControl tabber, string id) {
			RestoreTabSelection(tabber, id, 0);
		}
		public static void RestoreTabSelection(DevExpress.XtraTab.XtraTabControl tabber, string id) {
			RestoreTabSelection(tabber, id, 0);
		}
		/// <summary>
		/// Tries the stored index, then defaultTab, then 0, checking visibility each time; for
		/// example a stored 7 with five pages falls back to defaultTab. The chosen page's button is
		/// checked. Without Settings the selection is left unchanged.
		/// </summary>
		public static void RestoreTabSelection(TabControl tabber, string id, int defaultTab) {
			if (Settings != null) {
				int tab = Settings.GetValue<int>(id, defaultTab);
				if (!IsTabPageVisible(tabber, tab)) {
					tab = defaultTab;
				}
				if (!IsTabPageVisible(tabber, tab)) {
					tab = 0;
				}
				tabber.SelectedIndex = tab;
				if (tabber.TabCount <= 0) {
					return;
				}
				ToolStripButton tsb = tabber.TabPages[tab].Tag as ToolStripButton;
				if (tsb != null) {
					tsb.Checked = true;
				}
			}
		}
		public static void RestoreTabSelection(DevExpress.XtraTab.XtraTabControl tabber, string id, int defaultTab) {
			if (Settings != null) {
				int tab = Settings.GetValue<int>(id, defaultTab);
				if (!IsTabPageVisible(tabber, tab)) {
					tab = defaultTab;
				}
				if (!IsTabPageVisible(tabber, tab)) {
					tab = 0;
				}
				tabber.SelectedTabPageIndex = tab;
				if (tabber.TabPages.Count <= 0) {
					return;
				}
				ToolStripButton tsb = tabber.TabPages[tab].Tag as ToolStripButton;
				if (tsb != null) {
					tsb.Checked = true;
				}
			}
		}

		public static void SaveGridSelection(DataGridView grid, string id) {
			if (Settings != null && grid.CurrentRow != null) {
				Settings.SetValue(id, grid.CurrentRow.Index);
			}
		}

		/// <summary>
		/// An out-of-range or hidden stored row falls back to row 0; if row 0 is hidden too,
		/// nothing is selected. The first cell of the chosen row becomes current.
		/// </summary>
		public static void RestoreGridSelection(DataGridView grid, string id) {
			if (Settings != null) {
				int sel = Settings.GetValue<int>(id, 0);
				if (grid.RowCount <= 0) {
					return;
				}
				if (sel >= grid.RowCount || sel < 0) {
					sel = 0;
				}
				if (!grid.Rows[sel].Visible) {
					sel = 0;
				}
				if (!grid.Rows[sel].Visible) {
					// No user visible rows!!
					return;
				}
				if (grid.RowCount > 0) {
					grid.CurrentCell = grid[0, sel];
					grid.CurrentCell.Selected = true;
				}
			}
		}

		public static void SaveComboSelection(ComboBox combo, string id) {
			if (Settings != null) {
				Settings.SetValue(id, combo.SelectedIndex);
			}
		}

		/// <summary>
		/// An out-of-range stored index falls back to 0.
		/// </summary>
		public static void RestoreComboSelection(ComboBox combo, string id) {
			if (Settings != null) {
				int combosel = Settings.GetValue<int>(id, 0);
				if (combosel >= combo.Items.Count || combosel < 0) {
					combosel = 0;
				}
				combo.SelectedIndex = combosel;
			}
		}

		/// <summary>
		/// Stores the splitter position as a fraction of its height or width, negated when the
		/// first panel is collapsed: a distance of 150 in a 600 high container stores 0.25, or
		/// -0.25 when collapsed.
		/// </summary>
		public static void SaveSetting(SplitContainer spl, string idPrefix) {
			if (Settings != null && spl != null) {
				double s = 0.0;
				switch (spl.Orientation) {
					case System.Windows.Forms.Orientation.Horizontal:
						s = ((double)spl.SplitterDistance) / spl.Height; break;
					case System.Windows.Forms.Orientation.Vertical:
						s = ((double)spl.SplitterDistance) / spl.Width; break;
				}
				if (spl.Panel1Collapsed) {
					s = -s;
				}
				Settings.SetValue(idPrefix + spl.Name, s);
			}
		}

		/// <summary>
		/// A negative value collapses the first panel, and the magnitude times the current size
		/// gives the distance: -0.25 in an 800 wide container collapses it with distance 200.
		/// Without Settings the default is used.
		/// </summary>
		public static void RestoreSetting(SplitContainer spl, string idPrefix, double defaultSplit) {
			double storedValue = Settings == null ? defaultSplit : Settings.GetValue<double>(idPrefix + spl.Name, defaultSplit);
			spl.Panel1Collapsed = (storedValue < 0.0);
			storedValue = Math.Abs(storedValue);
			switch (spl.Orientation) {
				case System.Windows.Forms.Orientation.Horizontal:
					spl.SplitterDistance = Convert.ToInt32(storedValue * spl.Height);
					break;
				case System.Windows.Forms.Orientation.Vertical:
					spl.SplitterDistance = Convert.ToInt32(storedValue * spl.Width);
					break;
			}
		}


		/// <summary>
		/// The size is stored as invariant-culture text under prefix plus control name.
		/// </summary>
		public static void SaveSetting(Control ctl, string idPrefix) {
			if (Settings != null && ctl != null) {
				Size s = ctl.Size;
				SizeConverter sc = new SizeConverter();
				string l = sc.ConvertToInvariantString(s);
				Settings.SetValue(idPrefix + ctl.Name, l);
			}
		}

		/// <summary>
		/// A null control, or no stored value, gives Size.Empty, and the size is left unchanged.
		/// </summary>
		public static void RestoreSetting(Control ctl, string idPrefix) {
			Size s = GetSizeSetting(ctl, idPrefix);
			if (s != Size.Empty) {
				ctl.Size = s;
			}
		}

		public static Size GetSizeSetting(Control ctl, string idPrefix) {
			if (Settings != null && ctl != null) {
				string s = Settings.GetString(idPrefix + ctl.Name, string.Empty);
				if (!string.IsNullOrEmpty(s)) {
					object oSize = new SizeConverter().ConvertFromInvariantString(s);
					if (oSize.GetType() == typeof(Size)) {
						return (Size)oSize;
					}
				}
			}
			return Size.Empty;
		}

		/// <summary>
		/// Known topic names map to fixed help pages; any other string, including one that is not a
		/// topic name, is passed through unchanged as the page to show.
		/// </summary>
		public void ShowHelpTopic(string helpTopic) {
			AgGCDB.HelpTopics helpIndex = AgGCDB.HelpTopics._invalid_help_topic;
			try {
				helpIndex = (AgGCDB.HelpTopics)Enum.Parse(typeof(AgGCDB.HelpTopics), helpTopic);
			} catch (ArgumentException) {
				// do nothing while we specify our topic
			} catch (Exception) {
				throw;
			}
			string topic = string.Empty;
			switch (helpIndex) {
				case AgGCDB.HelpTopics.ColumnCalibration:
					topic = "Configuration/Columns/Calibrate_Columns.htm"; break;
				case AgGCDB.HelpTopics.ColumnCatalogInfo:
					topic = "Configuration/Columns/Add_New_Column_Model_to_Catalog.htm"; break;
				case AgGCDB.HelpTopics.ColumnInventoryInfo:
					topic = "Configuration/Columns/Edit_Properties_of_Installed_GC_Column.htm"; break;
				case AgGCDB.HelpTopics.ColumnModelSearch:
					topic = "Configuration/Columns/Column_Catalog.htm"; break;
				case AgGCDB.HelpTopics.LinerDatabase:
					topic = "Configuration/Liners/Liner_Database.htm"; break;
				case AgGCDB.HelpTopics.SyringeDatabase:
					topic = "Configuration/Syringes/Syringe_Database.htm"; break;
				case AgGCDB.HelpTopics.ColumnEquivalenceIn:
					topic = "Configuration/Columns/Local_Column_Inventory.htm"; break;
				case AgGCDB.HelpTopics.LinerEquivalenceIn:
					topic = "Configuration/Liners/Liner_Inventory.htm"; break;
				case AgGCDB.HelpTopics.SyringeEquivalenceIn:
					topic = "Configuration/Syringes/Syringe_Inventory.htm"; break;
				default:
					topic = helpTopic;
					break;
			}
			HelpInfo.ShowDriverHelp(topic);
		}

		/// <summary>
		/// Shutdown runs before the components are disposed so handlers and Tag links are removed
		/// while the controls still exist.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				Shutdown();
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private SplitContainer splEditorHousing;
		private TabControl tabEditor;
		private ErrorProvider errorIndicator;
		private ErrorProvider helpIndicator;
		private TextBox txtSummary;
		private ImageList TabImages;
		private ContextMenuStrip txtSummaryContextMenu;
		private ToolStripMenuItem txtSummaryMnuCopy;
		private ToolStripMenuItem txtSummaryMnuUpdate;
		private ContextMenuStrip MethodEditorContextMenu;
		private ToolStripMenuItem MethodEditorMnuShowSummary;
		private ToolStripMenuItem MethodEditorMnuDoUpload;
		private ToolStripMenuItem txtSummaryMnuContext;
		private ToolStripMenuItem MethodEditorMnuDoDownload;
		private ToolStripMenuItem MethodEditorMnuShowText;
		private SplitContainer splEditor;
		private RampGraph graph;
		private ToolStripMenuItem MethodEditorMnuShowGraphs;
		private ToolStripMenuItem MethodEditorMnuShowEdits;
		private ToolStripMenuItem MethodEditorMnuBlastImport;
		private ToolStripMenuItem MethodEditorMnuBlastExport;
		private Button btnContext;
		private Button btnBCWiz;
		private ToolTip Tipster;
		private ToolStripMenuItem MethodEditMnuValidate;

		/// <summary>
		/// Layout: splEditor holds the graph in its first panel and splEditorHousing in its second;
		/// the housing holds the summary box above the tab control and its two buttons.
		/// AutoValidate allows focus to move while validation runs, which ForceEvaluation relies
		/// on.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodEditor));
			this.splEditorHousing = new SplitContainer();
			this.txtSummary = new TextBox();
			this.txtSummaryContextMenu = new ContextMenuStrip(this.components);
			this.txtSummaryMnuCopy = new ToolStripMenuItem();
			this.txtSummaryMnuUpdate = new ToolStripMenuItem();
			this.txtSummaryMnuContext = new ToolStripMenuItem();
			this.btnContext = new Button();
			this.btnBCWiz = new Button();
			this.tabEditor = new TabControl();
			this.MethodEditorContextMenu = new ContextMenuStrip(this.components);
			this.MethodEditorMnuDoUpload = new ToolStripMenuItem();
			this.MethodEditorMnuDoDownload = new ToolStripMenuItem();
			this.MethodEditorMnuShowGraphs = new ToolStripMenuItem();
			this.MethodEditorMnuShowSummary = new ToolStripMenuItem();
			this.MethodEditorMnuShowText = new ToolStripMenuItem();
			this.MethodEditorMnuShowEdits = new ToolStripMenuItem();
			this.MethodEditorMnuBlastImport = new ToolStripMenuItem();
			this.MethodEditorMnuBlastExport = new ToolStripMenuItem();
			this.MethodEditMnuValidate = new ToolStripMenuItem();
			this.TabImages = new ImageList(this.components);
			this.errorIndicator = new ErrorProvider(this.components);
			this.helpIndicator = new ErrorProvider(this.components);
			this.splEditor = new SplitContainer();
			this.graph = new RampGraph();
			this.Tipster = new ToolTip(this.components);
			this.splEditorHousing.Panel1.SuspendLayout();
			this.splEditorHousing.Panel2.SuspendLayout();
			this.splEditorHousing.SuspendLayout();
			this.txtSummaryContextMenu.SuspendLayout();
			this.MethodEditorContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorIndicator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.helpIndicator)).BeginInit();
			this.splEditor.Panel1.SuspendLayout();
			this.splEditor.Panel2.SuspendLayout();
			this.splEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// splEditorHousing
			// 
			resources.ApplyResources(this.splEditorHousing, "splEditorHousing");
			this.splEditorHousing.Name = "splEditorHousing";
			// 
			// splEditorHousing.Panel1
			// 
			this.splEditorHousing.Panel1.Controls.Add(this.txtSummary);
			resources.ApplyResources(this.splEditorHousing.Panel1, "splEditorHousing.Panel1");
			// 
			// splEditorHousing.Panel2
			// 
			this.splEditorHousing.Panel2.Controls.Add(this.btnContext);
			this.splEditorHousing.Panel2.Controls.Add(this.btnBCWiz);
			this.splEditorHousing.Panel2.Controls.Add(this.tabEditor);
			// 
			// txtSummary
			// 
			this.txtSummary.ContextMenuStrip = this.txtSummaryContextMenu;
			resources.ApplyResources(this.txtSummary, "txtSummary");
			this.txtSummary.Name = "txtSummary";
			this.txtSummary.ReadOnly = true;
			// 
			// txtSummaryContextMenu
			// 
			this.txtSummaryContextMenu.Items.AddRange(new ToolStripItem[] {
				this.txtSummaryMnuCopy,
				this.txtSummaryMnuUpdate,
				this.txtSummaryMnuContext});
			this.txtSummaryContextMenu.Name = "txtSummaryContextMenu";
			this.txtSummaryContextMenu.ShowImageMargin = false;
			resources.ApplyResources(this.txtSummaryContextMenu, "txtSummaryContextMenu");
			// 
			// txtSummaryMnuCopy
			// 
			this.txtSummaryMnuCopy.Name = "txtSummaryMnuCopy";
			resources.ApplyResources(this.txtSummaryMnuCopy, "txtSummaryMnuCopy");
			this.txtSummaryMnuCopy.Click += new EventHandler(this.txtSummaryMnuCopy_Click);
			// 
			// txtSummaryMnuUpdate
			// 
			this.txtSummaryMnuUpdate.Name = "txtSummaryMnuUpdate";
			resources.ApplyResources(this.txtSummaryMnuUpdate, "txtSummaryMnuUpdate");
			this.txtSummaryMnuUpdate.Click += new EventHandler(this.txtSummaryMnuUpdate_Click);
			// 
			// txtSummaryMnuContext
			// 
			this.txtSummaryMnuContext.Name = "txtSummaryMnuContext";
			resources.ApplyResources(this.txtSummaryMnuContext, "txtSummaryMnuContext");
			this.txtSummaryMnuContext.Click += new EventHandler(this.txtSummaryMnuContext_Click);
			// 
			// btnContext
			// 
			resources.ApplyResources(this.btnContext, "btnContext");
			this.btnContext.BackColor = Color.LemonChiffon;
			this.btnContext.BackgroundImage = i18N.context;
			this.btnContext.Name = "btnContext";
			this.btnContext.UseVisualStyleBackColor = false;
			// 
			// btnBCWiz
			// 
			resources.ApplyResources(this.btnBCWiz, "btnBCWiz");
			this.btnBCWiz.BackColor = Color.LemonChiffon;
			this.btnBCWiz.BackgroundImage = i18N.barcode;
			this.btnBCWiz.Name = "btnBCWiz";
			this.Tipster.SetToolTip(this.btnBCWiz, resources.GetString("btnBCWiz.ToolTip"));
			this.btnBCWiz.UseVisualStyleBackColor = false;
			// 
			// tabEditor
			// 
			this.tabEditor.ContextMenuStrip = this.MethodEditorContextMenu;
			resources.ApplyResources(this.tabEditor, "tabEditor");
			this.tabEditor.ImageList = this.TabImages;
			this.tabEditor.Name = "tabEditor";
			this.tabEditor.SelectedIndex = 0;
			this.tabEditor.SelectedIndexChanged += new EventHandler(this.tabEditor_SelectedIndexChanged);
			// 
			// MethodEditorContextMenu
			// 
			this.MethodEditorContextMenu.Items.AddRange(new ToolStripItem[] {
				this.MethodEditorMnuDoUpload,
				this.MethodEditorMnuDoDownload,
				this.MethodEditorMnuShowGraphs,
				this.MethodEditorMnuShowSummary,
				this.MethodEditorMnuShowText,
				this.MethodEditorMnuShowEdits,
				this.MethodEditorMnuBlastImport,
				this.MethodEditorMnuBlastExport,
				this.MethodEditMnuValidate});
			this.MethodEditorContextMenu.Name = "txtSummaryContextMenu";
			this.MethodEditorContextMenu.ShowCheckMargin = true;
			this.MethodEditorContextMenu.ShowImageMargin = false;
			resources.ApplyResources(this.MethodEditorContextMenu, "MethodEditorContextMenu");
			this.MethodEditorContextMenu.Tag = "";
			this.MethodEditorContextMenu.Opening += new CancelEventHandler(this.OnOpeningContextMenu);
			// 
			// MethodEditorMnuDoUpload
			// 
			this.MethodEditorMnuDoUpload.Name = "MethodEditorMnuDoUpload";
			resources.ApplyResources(this.MethodEditorMnuDoUpload, "MethodEditorMnuDoUpload");
			this.MethodEditorMnuDoUpload.Click += new EventHandler(this.MethodEditorMnuDoUpload_Click);
			// 
			// MethodEditorMnuDoDownload
			// 
			this.MethodEditorMnuDoDownload.Name = "MethodEditorMnuDoDownload";
			resources.ApplyResources(this.MethodEditorMnuDoDownload, "MethodEditorMnuDoDownload");
			this.MethodEditorMnuDoDownload.Click += new EventHandler(this.MethodEditorMnuDoDownload_Click);
			// 
			// MethodEditorMnuShowGraphs
			// 
			this.MethodEditorMnuShowGraphs.CheckOnClick = true;
			this.MethodEditorMnuShowGraphs.Name = "MethodEditorMnuShowGraphs";
			resources.ApplyResources(this.MethodEditorMnuShowGraphs, "MethodEditorMnuShowGraphs");
			this.MethodEditorMnuShowGraphs.Click += new EventHandler(this.MethodEditorMnuShowGraphs_Click);
			// 
			// MethodEditorMnuShowSummary
			// 
			this.MethodEditorMnuShowSummary.CheckOnClick = true;
			this.MethodEditorMnuShowSummary.Name = "MethodEditorMnuShowSummary";
			resources.ApplyResources(this.MethodEditorMnuShowSummary, "MethodEditorMnuShowSummary");
			this.MethodEditorMnuShowSummary.Click += new EventHandler(this.MethodEditorMnuShowSummary_Click);
			// 
			// MethodEditorMnuShowText
			// 
			this.MethodEditorMnuShowText.CheckOnClick = true;
			this.MethodEditorMnuShowText.Name = "MethodEditorMnuShowText";
			resources.ApplyResources(this.MethodEditorMnuShowText, "MethodEditorMnuShowText");
			this.MethodEditorMnuShowText.Click += new EventHandler(this.MethodEditorMnuShowText_Click);
			// 
			// MethodEditorMnuShowEdits
			// 
			this.MethodEditorMnuShowEdits.Name = "MethodEditorMnuShowEdits";
			resources.ApplyResources(this.MethodEditorMnuShowEdits, "MethodEditorMnuShowEdits");
			this.MethodEditorMnuShowEdits.Click += new EventHandler(this.MethodEditorMnuShowEdits_Click);
			// 
			// MethodEditorMnuBlastImport
			// 
			this.MethodEditorMnuBlastImport.Name = "MethodEditorMnuBlastImport";
			resources.ApplyResources(this.MethodEditorMnuBlastImport, "MethodEditorMnuBlastImport");
			this.MethodEditorMnuBlastImport.Click += new EventHandler(this.MethodEditorMnuBlastImport_Click);
			// 
			// MethodEditorMnuBlastExport
			// 
			this.MethodEditorMnuBlastExport.Name = "MethodEditorMnuBlastExport";
			resources.ApplyResources(this.MethodEditorMnuBlastExport, "MethodEditorMnuBlastExport");
			this.MethodEditorMnuBlastExport.Click += new EventHandler(this.MethodEditorMnuBlastExport_Click);
			// 
			// MethodEditMnuValidate
			// 
			this.MethodEditMnuValidate.Name = "MethodEditMnuValidate";
			resources.ApplyResources(this.MethodEditMnuValidate, "MethodEditMnuValidate");
			this.MethodEditMnuValidate.Click += new EventHandler(this.MethodEditMnuValidate_Click);
			// 
			// TabImages
			// 
			this.TabImages.ImageStream = ((ImageListStreamer)(resources.GetObject("TabImages.ImageStream")));
			this.TabImages.TransparentColor = Color.Transparent;
			this.TabImages.Images.SetKeyName(0, "INFO.ICO");
			this.TabImages.Images.SetKeyName(1, "errorxp.ico");
			// 
			// errorIndicator
			// 
			this.errorIndicator.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorIndicator.ContainerControl = this;
			// 
			// helpIndicator
			// 
			this.helpIndicator.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.helpIndicator.ContainerControl = this;
			resources.ApplyResources(this.helpIndicator, "helpIndicator");
			// 
			// splEditor
			// 
			resources.ApplyResources(this.splEditor, "splEditor");
			this.splEditor.Name = "splEditor";
			// 
			// splEditor.Panel1
			// 
			this.splEditor.Panel1.Controls.Add(this.graph);
			// 
			// splEditor.Panel2
			// 
			this.splEditor.Panel2.Controls.Add(this.splEditorHousing);
			// 
			// graph
			// 
			resources.ApplyResources(this.graph, "graph");
			this.graph.Name = "graph";
			this.graph.WantRTEs = true;
			// 
			// MethodEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoValidate = AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this.splEditor);
			this.Name = "MethodEditor";
			this.splEditorHousing.Panel1.ResumeLayout(false);
			this.splEditorHousing.Panel1.PerformLayout();
			this.splEditorHousing.Panel2.ResumeLayout(false);
			this.splEditorHousing.ResumeLayout(false);
			this.txtSummaryContextMenu.ResumeLayout(false);
			this.MethodEditorContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorIndicator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.helpIndicator)).EndInit();
			this.splEditor.Panel1.ResumeLayout(false);
			this.splEditor.Panel2.ResumeLayout(false);
			this.splEditor.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Carries a request's data to subscribers as XML text; the object constructor serializes
		/// its argument.
		/// </summary>
		public class SetGCEventArgs : EventArgs {
			public string xmlInfo { get; set; }

			public SetGCEventArgs() {
				xmlInfo = string.Empty;
			}

			public SetGCEventArgs(string xmlInfo) : this() {
				this.xmlInfo = xmlInfo;
			}

			public SetGCEventArgs(object data) {
				xmlInfo = Utility.PutToXml(data);
			}
		}

		/// <summary>
		/// Names a page to open in Setup; MatchPage turns each value into a page key, so the
		/// numbers are not page indexes. PREVIOUS keeps the stored selection.
		/// </summary>
		public enum EditorTabs : int {
			PREVIOUS = -1,
			INJ = 0,
			VALVE = 1,
			INLET = 2,
			CFT = 3,
			OVEN = 4,
			DETECTOR = 5,
			THERMAL_AUX = 6,
			EVENTS = 7,
			MSS = 8,
			SIGNALS = 9,
			CONFIGURATION = 10,
			APPS = 11,
			COUNTERS = 12,
			READINESS = 13,
			CALCULATORS = 14,
		}
	}
}
