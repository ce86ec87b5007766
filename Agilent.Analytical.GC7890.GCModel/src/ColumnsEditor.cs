/*
 * Shows a list of columns and flows on the left and, on the right, one CFT or QQQ editor page for
 * each row, with tab headers hidden so that the grid row chosen drives which page is shown.
 * Assigning the GC, or a consumables change, runs SetEditor. SetEditor maps every pneumatic
 * connection to its gas source, adds one row and one page per configured column whose inlet is a
 * known source, then an optional QQQ row, then every unused source as an auxiliary row. Because
 * rows and pages are always added together, row index and page index stay equal, and the
 * selection, validation and tooltip code rely on that. Leaving a page extracts its editor, and the
 * grid selection is saved on Extract and restored on rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

using DevExpress.Utils;
using System.Diagnostics;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Editor page for the GC columns; its child editors are created per row and owned here, and
    /// are disposed when the page set is cleared.
    /// </summary>
    public class ColumnsEditor : GCComponentEditor
    {
        /// <summary>
        /// The trace source starts at level Off, so the failure messages written in Extract and
        /// EnableEditing are dropped unless the level is raised.
        /// </summary>
        private static TraceSource tsME = new TraceSource("GC7890:", SourceLevels.Off);
        /// <summary>
        /// Reentrancy guard for ColumnList_SelectionChanged, because selecting a cell or changing
        /// the tab index from inside the handler can raise the selection event again.
        /// </summary>
        private bool btdt = false;
        private IContainer components;
        private SplitContainer ColumnsOverview;
        private DataGridView ColumnList;
        private DevExpress.XtraTab.XtraTabControl tabCFTs;
        private DataGridViewButtonColumn ColumnNumber;
        private DataGridViewTextBoxColumn Columns;
        private Button btnMore;
        /// <summary>
        /// Whether auxiliary flow rows (sources not used as a column inlet) are visible; persisted
        /// under the "CFTAux" setting.
        /// </summary>
        private bool m_showAuxSources = true;
        //Constructors section
        public ColumnsEditor()
        {
            InitializeComponent();

            // The current field value, true, is the default when the setting has never been
            // stored.
            m_showAuxSources = MethodEditor.Settings.GetValue("CFTAux", m_showAuxSources);
            PaintMoreButton();
            Subscribe(true);
            Utility.FixControlMessageHandling(tabCFTs);
            this.tabCFTs.ShowTabHeader = DefaultBoolean.False;
        }

        //Methods
        private void Subscribe(bool subscribing)
        {
            // Subscribing adds the grid, button and load handlers; unsubscribing also tears down
            // every page, so it is called only from Dispose.
            if (subscribing)
            {
                this.Load += OnColumnEditorLoad;
                this.ColumnList.CellClick += ColumnList_CellClick;
                this.ColumnList.SelectionChanged += ColumnList_SelectionChanged;
                this.btnMore.Click += btnMore_Click;
            }
            else
            {
                this.Load -= OnColumnEditorLoad;
                this.ColumnList.CellClick -= ColumnList_CellClick;
                this.ColumnList.SelectionChanged -= ColumnList_SelectionChanged;
                this.btnMore.Click -= btnMore_Click;
                ClearTabCFTs();
            }
        }

        private void ClearTabCFTs()
        {
            // Detach page changes first so that removing pages does not run the extract and renew
            // handler against editors that are being disposed.
            this.tabCFTs.SelectedPageChanged -= this.tabCFTs_SelectedPageChanged;
            CFTComponentEditor cfteditor;
            foreach (DevExpress.XtraTab.XtraTabPage page in this.tabCFTs.TabPages)
            {
                // Each page holds exactly one control, the editor placed there by AddNewRow.
                cfteditor = page.Controls[0] as CFTComponentEditor;
                if (cfteditor != null)
                {
                    cfteditor.StateChanged -= comp_StateChanged;
                    cfteditor.NewInformation -= cftEditor_NewInformation;
                    cfteditor.Dispose();
                }
            }
            this.tabCFTs.TabPages.Clear();
        }

        private void ColumnList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a row that is already current raises no SelectionChanged, so the click is
            // routed to the same handler to resync the page.
            ColumnList_SelectionChanged(sender, e);
        }

        private void ColumnList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.ColumnList.CurrentRow == null || btdt)
                return;

        btdt = true;
            int row = this.ColumnList.CurrentRow.Index;

            // Forces the text cell selected, so a click on the number button column still shows
            // the whole row as chosen.
            this.ColumnList[Columns.Index, row].Selected = true;
            // Row index equals page index, because AddNewRow adds a row and a page together.
            tabCFTs.SelectedTabPageIndex = row;
        btdt = false;
        }

        private void tabCFTs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.PrevPage != null)
            {
                // The page being left is extracted before the new one renews, so edits made on it
                // are stored before the new page reads the method data.
                CFTComponentEditor editor = (e.PrevPage.Controls[0] as CFTComponentEditor);
                editor.Extract();
            }

            RenewPage(e.Page);
        }

        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            if (this.tabCFTs.SelectedTabPage == null)
                return;

            // Status is only passed to the visible page; hidden pages refresh when renewed on
            // selection.
            GCComponentEditor editor = this.tabCFTs.SelectedTabPage.Controls[0] as GCComponentEditor;
            if (editor == null)
                return;

            editor.DistributeStatusInfo(statusEx);
        }

        /// <summary>
        /// Registers every channel of every source under its connection id so a column's inlet or
        /// outlet connection can be looked up; Unknown channels are skipped, and a connection
        /// already registered makes Dictionary.Add throw.
        /// </summary>
        private void FillSources(Dictionary<PneumaticConnectionEnum, GCGasSource> sources, GCGasSource[] source)
        {
            foreach (GCGasSource inlet in source)
            {
                int k = inlet.NumberOfChannels;
                for (int j = 0; j < k; j++)
                {
                    PneumaticConnectionEnum conn = inlet.ConnectionId(j);
                    if (conn != PneumaticConnectionEnum.Unknown)
                        sources.Add(conn, inlet);
                }
            }
        }

        /// <summary>
        /// may be called by MethodEditor when consumables change.
        /// </summary>
        public override void ConsumablesChanged()
        {
            SetEditor();
        }

        /// <summary>
        /// A flow can be used by only one CFT
        /// </summary>
        private void SetEditor()
        {
            // A read-only method keeps the rows and pages already built, so neither
            // ConsumablesChanged nor a new GC rebuilds them.
            if (m_bReadOnlyMethod)
                return;

            ClearTabCFTs();
            this.ColumnList.Rows.Clear();


            GCColumn columns = m_GC.GCColumns;
            if (columns == null)
                return;

            GC_ColumnInfo[] validation = columns.ColumnConfiguration;
            // Both arrays must hold exactly MAX_GCCOLUMNS entries; otherwise the grid stays empty
            // after the clear above.
            if (validation.Length != GCColumn.MAX_GCCOLUMNS || columns.ColumnMethod.Length != GCColumn.MAX_GCCOLUMNS)
                return;

            Dictionary<PneumaticConnectionEnum, GCGasSource> sources = new Dictionary<PneumaticConnectionEnum, GCGasSource>();
            FillSources(sources, m_GC.Inlets);
            FillSources(sources, m_GC.Apcs);
            FillSources(sources, m_GC.Pcms);

            StringBuilder sb = new StringBuilder();

            //initialize Cft infos
            PneumaticConnectionEnum inlet, outlet;
            GCGasSource source;
            string name;
            CFTInfo info;
            // Indexed by column number; an entry stays null when that column's inlet connection is
            // not a known source, and such a column gets no row.
            CFTInfo[] info2 = new CFTInfo[validation.Length];
            for (int i = 0; i < validation.Length; i++)
            {
                inlet = validation[i].InletConnection;
                if (sources.ContainsKey(inlet))
                {
                    source = sources[inlet];
                    int chan = source.GetChannel(inlet);
                    info2[i] = new CFTInfo(source, chan, i, columns.IsColumnCapillary(i));
                }
            }

            //are there cft's with same inlet, and secondary CFT's with same inlet?
            //during this pass, their are no cftsharers,
            //so this will end up going from left to right, not like 1-3, 3-1 .
            for (int i = 0; i < validation.Length; i++)
            {
                info = info2[i];
                if (info == null)
                    continue;

                inlet = validation[i].InletConnection;
                outlet = validation[i].OutletConnection;
                // An outlet that is itself a gas source becomes the column's destination and is
                // described by that source's channel; any other outlet uses the formatted
                // connection name, plus the device name when a detector type is known there.
                if (sources.ContainsKey(outlet))
                {
                    source = sources[outlet];
                    int chan = source.GetChannel(outlet);
                    name = source.Description(chan);
                    info.setDestination(source, chan);
                }
                else
                {
                    name = GCColumn.FormatOutlet(outlet);
                    DeviceTypeID deviceTypeId = m_GC.DetectorTypeId(outlet);

                    if ( DeviceTypeID.Unknown != deviceTypeId )
                    {
                        name += " " + m_GC.Outlet(outlet).Name;
                    }
                }
                info.destDescription = name;

                //check other cft's for secondary connections
                for (int j = 0; j < validation.Length; j++)
                {
                    // Every other column fed from the same inlet is added as a sharer. Because j
                    // rises, primaryColumnId ends as the highest earlier column with that inlet;
                    // for columns 0, 1 and 2 on one inlet, column 2 gets 1 and column 0 keeps its
                    // own value.
                    if (j == i || inlet != validation[j].InletConnection)
                    {
                        continue;
                    }
                    info.AddShourceSharer(info2[j]);
                    if (j < i)
                    {
                        info.primaryColumnId = j;
                    }
                }

                AddNewRow(info);
            }

            // Sources used as a column inlet are removed, so what remains are the auxiliary flows
            // listed after the columns.
            for (int i = 0; i < validation.Length; i++)
            {
                inlet = validation[i].InletConnection;
                if (sources.ContainsKey(inlet))
                {
                    sources.Remove(inlet);
                }
            }

            if (m_GC.QQQ != null)
            {
                // The QQQ row is placed after all column rows and before the auxiliary rows, and
                // gets an empty number cell rather than none; btnMore_Click stops on it.
                AddNewRow(new CFTInfo((GCGasSource)m_GC.QQQ, 0));
            }

            // The show-more button is only useful when auxiliary rows exist.
            btnMore.Visible = sources.Count > 0;
            foreach (KeyValuePair<PneumaticConnectionEnum, GCGasSource> kvp in sources)
            {
                int chan = kvp.Value.GetChannel(kvp.Key);
                info = new CFTInfo(kvp.Value, chan);
                AddNewRow(info);
            }

            // Attached only after all pages exist, so building pages does not extract or renew
            // editors.
            this.tabCFTs.SelectedPageChanged += this.tabCFTs_SelectedPageChanged;

            if (ColumnList.RowCount > 0)
            {
                // Restores the selection saved by Extract under the same key; with no current cell
                // the page area is hidden.
                MethodEditor.RestoreGridSelection(ColumnList, "ColumnPage");
                if (ColumnList.CurrentCell == null)
                {
                    this.tabCFTs.Visible = false;
                }
                else
                {
                    this.tabCFTs.Visible = true;
                    this.tabCFTs.SelectedTabPageIndex = ColumnList.CurrentRow.Index;
                    RenewPage(this.tabCFTs.SelectedTabPage);
                }
            }
        }

        private void RenewPage(DevExpress.XtraTab.XtraTabPage pg)
        {
            if (pg == null)
                return;

            GCComponentEditor editor = pg.Controls[0] as GCComponentEditor;
            if (editor != null)
                editor.Renew();
        }

        private void AddNewRow(CFTInfo info)
        {
            // The row text comes from CFTInfo.ToString, and cftEditor_NewInformation refreshes it
            // the same way.
            string name = info.ToString();
            DataGridViewRow row = this.ColumnList.Rows[this.ColumnList.Rows.Add()];
            row.Cells[Columns.Index].Value = name;

            CFTComponentEditor editor;
            if (info.source is QQQEpc)
            {
                editor = new QQQEditor();
            }
            else
            {
                editor = new CFTEditor();
            }
            editor.theMethodEditor = this.theMethodEditor;
            // The page has AutoScroll set below, so the undocked editor keeps its own size and the
            // page scrolls instead of squeezing it.
            editor.Dock = DockStyle.None;

            DevExpress.XtraTab.XtraTabPage newPage = new DevExpress.XtraTab.XtraTabPage();
            this.tabCFTs.TabPages.Add(newPage);
            newPage.Size = this.tabCFTs.Size;
            newPage.Controls.Add(editor);
            newPage.AutoScroll = true;
            // Page text is its 1-based position; it only shows in the trace messages, as tab
            // headers are hidden.
            newPage.Text = this.tabCFTs.TabPages.Count.ToString();

            string colInfo = string.Empty;
            // Column rows show the 1-based column number, so column index 0 shows "1". The QQQ row
            // gets an empty string, while auxiliary rows keep a null number cell, take visibility
            // from m_showAuxSources and are recognised by that null in btnMore_Click.
            if (info.columnId >= 0)
            {
                row.Cells[ColumnNumber.Index].Value = (info.columnId + 1).ToString();
                colInfo = MoreColumnInfo(info.columnId);
            }
            else if (editor is QQQEditor)
            {
                row.Cells[ColumnNumber.Index].Value = string.Empty;
            }
            else
            {
                row.Visible = this.m_showAuxSources;
            }

            row.Cells[ColumnNumber.Index].ToolTipText = colInfo;
            row.Cells[Columns.Index].ToolTipText = colInfo;

            // GC and Info are set after the editor is placed on its page and before events are
            // wired, so the editor's setters run with the method editor already assigned.
            editor.GC = m_GC;
            editor.Info = info;
            editor.StateChanged += comp_StateChanged;
            editor.NewInformation += cftEditor_NewInformation;
        }

        void cftEditor_NewInformation(object sender, EventArgs e)
        {
            CFTComponentEditor editor = sender as CFTEditor;
            CFTInfo ci = editor.Info;

            // The changed editor is assumed to belong to the current row, as only the shown page
            // can be edited.
            ColumnList.CurrentRow.Cells[Columns.Index].Value = ci.ToString();

            string colInfo;
            colInfo = MoreColumnInfo(ci.columnId);
            ColumnList.CurrentRow.Cells[ColumnNumber.Index].ToolTipText = colInfo;
            ColumnList.CurrentRow.Cells[Columns.Index].ToolTipText = colInfo;

            OnStateChanged(e);
        }

        private void PaintMoreButton()
        {
            // The caption names the action a click will take: hide auxiliary rows when they are
            // shown, show all flows when they are hidden.
            btnMore.Text = "<<< " + ( m_showAuxSources ? i18N.OnlyShowColumns : i18N.ShowAllFlows ) + " >>>";
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            if (ColumnList.RowCount <= 0)
                return;

            bool b = false;

            m_showAuxSources = !m_showAuxSources;
            MethodEditor.Settings.SetValue("CFTAux", m_showAuxSources);
            PaintMoreButton();
            this.tabCFTs.Visible = true;

            // Walks up from the last row while the number cell is null, so only the trailing
            // auxiliary rows are toggled; the first column or QQQ row ends the walk.
            for (int i = ColumnList.RowCount - 1; i >= 0; i--)
            {
                if (ColumnList[ColumnNumber.Index, i].Value != null)
                    break;

                // Remembers that the current row is about to be hidden, so the selection can be
                // moved to a visible row afterwards.
                if (!m_showAuxSources && ColumnList.Rows[i] == ColumnList.CurrentRow)
                    b = true;

                this.ColumnList.Rows[i].Visible = m_showAuxSources;

                // Reaching row 0 means every row is auxiliary, so hiding them leaves no page to
                // show.
                if (i == 0 && !m_showAuxSources)
                {
                    this.tabCFTs.Visible = false;
                }
            }
            // The row 0 check skips the case where every row was just hidden.
            if (b && this.ColumnList.Rows[0].Visible)
            {
                this.ColumnList.CurrentCell = ColumnList[0, 0];
                ColumnList_SelectionChanged(this, EventArgs.Empty);
            }
        }

        #region Validation Methods
        public override bool ValidateChildren()
        {
            return ValidateSubcomponents();
        }

        protected override bool ValidateSubcomponents()
        {
            bool b = true;
            try
            {
                // Page i is flagged on grid row i, because pages and rows share indices; QQQ pages
                // are not validated here, and any exception marks the whole set invalid.
                for (int i = 0; i < this.tabCFTs.TabPages.Count; i++)
                {
                    DevExpress.XtraTab.XtraTabPage page = this.tabCFTs.TabPages[i];
                    CFTEditor editor = page.Controls[0] as CFTEditor;
                    if (editor != null)
                    {
                        bool v = editor.ValidateChildren();
                        QuantityProvider.FlagBackground(ColumnList[Columns.Index, i], v);
                        b &= v;
                    }
                }
            }
            catch 
            { b = false; }

            return b;
        }
        #endregion

        #region Methods for getting, setting and enabling editor
        /// <summary>
        /// Extract editor data to update parameter manager and update method data.
        /// </summary>
        public override void Extract()
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in this.tabCFTs.TabPages)
            {
                IGCComponentEditor editor;
                try
                {
                    // A page without an IGCComponentEditor fails here and is only traced, so one
                    // bad page does not stop the others from extracting.
                    editor = page.Controls[0] as IGCComponentEditor;
                    editor.Extract();
                }
                catch (System.Exception e)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1,
                        "Extracting CFT Selection failed on tab {{{0}}} with error {{{1}}}",new object[] {page.Text,e.Message});
                }
            }
            // Paired with RestoreGridSelection in SetEditor, so a rebuild reopens the same row.
            MethodEditor.SaveGridSelection(ColumnList, "ColumnPage");
        }

        /// <summary>
        /// Renews edit component
        /// </summary>
        public override void Renew()
        {
            base.Renew();
        }

        /// <summary>
        /// Sets the data source for this component editor. 
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                base.GC = value;
                if (value == null)
                    return;
                SetEditor();
            }
        }
        /// <summary>
        /// Gets the help file location.
        /// </summary>
        public override string HelpTopic
        {
            get { return @"Acquisition/column/columns.htm"; }
        }

        public override string Label
        {
            get
            {
                // An empty grid returns the label with an underscore in front.
                if (ColumnList.RowCount > 0)
                    return i18N.LabelColumns;
                else
                    return "_" + i18N.LabelColumns;
            }
        }
        /// <summary>
        /// Enable or disable the editing fields.
        /// </summary>
        public override void EnableEditing(bool bEnabled)
        {
            // Enabling only clears the flag and leaves the child editors unchanged; disabling is
            // also passed on to every page.
            m_bReadOnlyMethod = !bEnabled;
            //in diagnostics, still want to view traps and guards
            if (bEnabled)
                return;

            foreach (DevExpress.XtraTab.XtraTabPage page in this.tabCFTs.TabPages)
            {
                IGCComponentEditor editor;
                try
                {
                    editor = page.Controls[0] as IGCComponentEditor;
                    editor.EnableEditing(bEnabled);
                }
                catch (System.Exception e)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1,
                        "Setting CFT Selection Enabled = {{{0}}} failed on tab {{{1}}} with error {{{2}}}", new object[] { bEnabled, page.Text, e.Message });
                }
            }
        }
        #endregion

        private void OnColumnEditorLoad(object sender, EventArgs e)
        {
            ColumnList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Utility.RollupDGV(ColumnList);
            Utility.FixControlMessageHandling(ColumnList);
        }
        
        /// <summary>
        /// Builds the tooltip from the column type and serial number joined by " : "; type "A" with
        /// serial "B" gives "A : B", an empty type gives just the serial, and a negative index
        /// gives an empty string.
        /// </summary>
        private string MoreColumnInfo(int columnIndex)
        {
            if (columnIndex < 0)
                return string.Empty;

            GC_ColumnInfo info = m_GC.GCColumns.ColumnConfiguration[columnIndex];
            StringBuilder sb = new StringBuilder(info.Type);
            if (!string.IsNullOrEmpty(info.SerialNumber))
            {
                if (sb.Length > 0)
                    sb.Append(" : ");
                sb.Append(info.SerialNumber);
            }
            return sb.ToString();
        }

        #region Private Methods and Event Handling
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing also clears the pages and disposes every child editor, which are not
            // in components.
            if (disposing)
                Subscribe(false);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The grid is read-only, single-select and edited only from code, so it acts purely as a
        /// row chooser for the tab pages.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColumnsEditor));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnsStyle = new DataGridViewCellStyle();
            this.ColumnsOverview = new SplitContainer();
            this.ColumnList = new DataGridView();
            this.ColumnNumber = new DataGridViewButtonColumn();
            this.Columns = new DataGridViewTextBoxColumn();
            this.btnMore = new Button();
            this.tabCFTs = new DevExpress.XtraTab.XtraTabControl();
            this.ColumnsOverview.Panel1.SuspendLayout();
            this.ColumnsOverview.Panel2.SuspendLayout();
            this.ColumnsOverview.SuspendLayout();
            ((ISupportInitialize)(this.ColumnList)).BeginInit();
            ((ISupportInitialize)(this.tabCFTs)).BeginInit();
            this.SuspendLayout();
            // 
            // ColumnsOverview
            // 
            resources.ApplyResources(this.ColumnsOverview, "ColumnsOverview");
            this.ColumnsOverview.Name = "ColumnsOverview";
            this.ColumnsOverview.Panel1.BackColor = SystemColors.Control;
            this.ColumnsOverview.Panel1.Controls.Add(this.ColumnList);
            this.ColumnsOverview.Panel1.Controls.Add(this.btnMore);
            this.ColumnsOverview.Panel2.BackColor = SystemColors.Control;
            this.ColumnsOverview.Panel2.Controls.Add(this.tabCFTs);
            // 
            // ColumnList
            // 
            this.ColumnList.AllowUserToAddRows = false;
            this.ColumnList.AllowUserToDeleteRows = false;
            this.ColumnList.AllowUserToResizeColumns = false;
            this.ColumnList.AllowUserToResizeRows = false;
            this.ColumnList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.ColumnList.BackgroundColor = SystemColors.Control;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.ColumnList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.ColumnList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ColumnList.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnNumber,
            this.Columns});
            resources.ApplyResources(this.ColumnList, "ColumnList");
            this.ColumnList.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.ColumnList.MultiSelect = false;
            this.ColumnList.Name = "ColumnList";
            this.ColumnList.ReadOnly = true;
            this.ColumnList.RowHeadersVisible = false;
            this.ColumnList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ColumnList.StandardTab = true;
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.ColumnNumber, "ColumnNumber");
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            // 
            // Columns
            // 
            this.Columns.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnsStyle.WrapMode = DataGridViewTriState.True;
            this.Columns.DefaultCellStyle = columnsStyle;
            resources.ApplyResources(this.Columns, "Columns");
            this.Columns.Name = "Columns";
            this.Columns.ReadOnly = true;
            this.Columns.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnMore
            // 
            resources.ApplyResources(this.btnMore, "btnMore");
            this.btnMore.Name = "btnMore";
            this.btnMore.UseVisualStyleBackColor = true;
            // 
            // tabCFTs
            // 
            resources.ApplyResources(this.tabCFTs, "tabCFTs");
            this.tabCFTs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.tabCFTs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabCFTs.Name = "tabCFTs";
            // 
            // ColumnsEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ColumnsOverview);
            this.Name = "ColumnsEditor";
            this.ColumnsOverview.Panel1.ResumeLayout(false);
            this.ColumnsOverview.Panel2.ResumeLayout(false);
            this.ColumnsOverview.ResumeLayout(false);
            ((ISupportInitialize)(this.ColumnList)).EndInit();
            ((ISupportInitialize)(this.tabCFTs)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
