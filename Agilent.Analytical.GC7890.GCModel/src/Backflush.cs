/*
 * Builds the backflush part of the method editor as a tab control, and holds helpers for
 * per-column backflush setpoints and purge sources. Assigning a GC that has at least one APC or
 * PCM module first tries an external editor named by the BFEditor setting. If that editor
 * implements IGCComponentEditor, it becomes a single headerless tab; otherwise one
 * BackflushDiagram tab is added for each backflushable inlet. Extract, Renew and EnableEditing
 * then act on the first control of each tab. A StateChanged from any child is passed on and makes
 * the method graph redraw.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using DevExpress.Utils;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Commponent for the Backflush method sub-section
    /// </summary>
    public class Backflush : GCComponentEditor
    {
        /// <summary>
        /// Links one column (its id and GC_ColumnInfo) to the gas source that feeds its inlet
        /// connection, so post-run backflush setpoints can be read from and written to that
        /// column's ramps.
        /// </summary>
        public class FlowPath
        {
            public int id;
            public int sveValve;
            public double maxFlow;
            public double allowablePressure;
            /// <summary>
            /// Flow written by the two-argument UpdateBFSetpoint. The constructor sets it to zero,
            /// so unless it is set first, that overload writes a flow of 0 to a flow-controlled
            /// column.
            /// </summary>
            public double actualFlow;
            public string sinkDescription;

            public GC_ColumnInfo info;

            private FlowPath()
            {
            }

            public FlowPath(int id, GC_ColumnInfo info, string sinkDescription)
            {
                this.id = id;
                this.info = info;
                this.sinkDescription = sinkDescription;
                sveValve = 0;
                maxFlow = 0;
                allowablePressure = 0;
                actualFlow = 0;
            }

            public void UpdateBFSetpoint(GasChromatograph gc, double pressure)
            {
                UpdateBFSetpoint(gc, pressure, actualFlow);
            }

            /// <summary>
            /// Returns the post-run pressure setpoint. It returns NaN when the post-run time is
            /// zero or negative, and also when the column is flow controlled, because then the ramp
            /// holds flow rather than pressure.
            /// </summary>
            public double GetBFPressure(GasChromatograph gc)
            {
                // if post run == 0 then return nan
                if (gc.PostRunTime <= 0)
                    return double.NaN;

                // This initial value is only what is passed in; the check below reads whatever
                // value GetRamp leaves in it.
                ColumnFlowModeEnum mode = ColumnFlowModeEnum.flow;
                RampControl ramp = GetRamp(gc, ref mode);
                if (Utility.IsFlowControl(mode))
                    return double.NaN;

                return ramp.PostRunValue;
            }

            /// <summary>
            /// Resolves the gas source and channel for this column's inlet connection, then asks
            /// GCColumns for the matching ramp. controlMode is passed by reference, and callers
            /// read it afterwards to tell whether the ramp holds flow or pressure values.
            /// </summary>
            public RampControl GetRamp(GasChromatograph gc, ref ColumnFlowModeEnum controlMode)
            {
                GCGasSource gas = gc.Source(info.InletConnection);
                int channel = gas.GetChannel(info.InletConnection);
                return gc.GCColumns.GetRamp(id, gas, channel, ref controlMode);
            }

            /// <summary>
            /// Under flow control, the post-run flow goes to the current ramp, then the pressure
            /// ramp is requested explicitly and the post-run pressure is written there. Otherwise
            /// the pressure is written to the one ramp returned. When there is no ramp, nothing is
            /// written.
            /// </summary>
            public void UpdateBFSetpoint(GasChromatograph gc, double pressure, double flow)
            {
                ColumnFlowModeEnum controlMode = ColumnFlowModeEnum.constant;   // initialized to avoid compilation error.
                RampControl ramp = GetRamp(gc, ref controlMode);
                if (ramp != null)
                {
                    if (Utility.IsFlowControl(controlMode))
                    {
                        ramp.PostRunValue = flow;
                        controlMode = ColumnFlowModeEnum.pressure;
                        ramp = GetRamp(gc, ref controlMode);
                    }
                    ramp.PostRunValue = pressure;
                }
            }
        }

        /// <summary>
        /// Maps a pneumatic connection used as a purge supply to a module kind, module index and
        /// channel; Gas and Name use these to look up configuration and display text.
        /// </summary>
        public class PurgeSource
        {
            private GasChromatograph m_GC;
            private PneumaticConnectionEnum m_purgeID = PneumaticConnectionEnum.None;
            private int m_module;
            private int m_channel;
            private double m_BFPressure;
            private enum PurgeType { APCModule, PCMModule, Inlet };
            private PurgeType m_type;
            public PurgeSource(GasChromatograph gc, PneumaticConnectionEnum purgeID)
            {
                m_GC = gc;
                SetDevice(purgeID);
            }
            /// <summary>
            /// Setting this does not recompute the module kind, module or channel; only SetDevice
            /// does that.
            /// </summary>
            public PneumaticConnectionEnum PurgeID
            {
                get
                {
                    return m_purgeID;
                }
                set
                {
                    m_purgeID = value;
                }
            }

            public double Pressure
            {
                get
                {
                    return m_BFPressure;
                }
                set
                {
                    m_BFPressure = value;
                }
            }

            /// <summary>
            /// Classifies the connection by its offset from the first APC member and the first PCM
            /// member. The 9 APC values give module = offset / 3 and channel = offset % 3; the 6
            /// PCM values give module = offset / 2 and channel = offset % 2. For example, APC
            /// offset 4 gives module 1, channel 1, and PCM offset 3 gives module 1, channel 1
            /// (ChannelB). Anything else becomes the Inlet kind with PurgeID None.
            /// </summary>
            public PneumaticConnectionEnum SetDevice(PneumaticConnectionEnum purgeID)
            {
                m_module = ((int)purgeID) - (int)PneumaticConnectionEnum.apc1ch1Sr;
                if (m_module >= 0 && m_module < 9)
                {
                    m_purgeID = (PneumaticConnectionEnum)(m_module + (int)PneumaticConnectionEnum.apc1ch1Sr);
                    m_channel = m_module % 3;
                    m_module = m_module / 3;
                    m_type = PurgeType.APCModule;
                    return m_purgeID;
                }

                m_module = ((int)purgeID) - (int)PneumaticConnectionEnum.pcm1cha;
                if (m_module >= 0 && m_module < 6)
                {
                    m_purgeID = (PneumaticConnectionEnum)(m_module + (int)PneumaticConnectionEnum.pcm1cha);
                    m_channel = m_module % 2;
                    m_module = m_module / 2;
                    m_type = PurgeType.PCMModule;
                    return m_purgeID;
                }

                m_type = PurgeType.Inlet;
                m_purgeID = PneumaticConnectionEnum.None;
                return m_purgeID;
            }
            /// <summary>
            /// Reads the gas configured for the module channel; the Inlet kind has no module and
            /// yields GasID.None.
            /// </summary>
            public GasID Gas
            {
                get
                {
                    switch (m_type)
                    {
                        case PurgeType.PCMModule:
                            if (m_channel == 0)
                            {
                                return m_GC.ContextualMethod.configuration.GCConfiguration.Variable.PCM[m_module].ChannelA.Gas;
                            }
                            else
                            {
                                return m_GC.ContextualMethod.configuration.GCConfiguration.Variable.PCM[m_module].ChannelB.Gas;
                            }
                        case PurgeType.APCModule:
                            {
                                return m_GC.ContextualMethod.configuration.GCConfiguration.Variable.APC[m_module].Channel[m_channel].Gas;
                            }

                    }

                    return GasID.None;
                }
            }
            /// <summary>
            /// For the Inlet kind the text comes from PurgeID, which SetDevice leaves at None
            /// unless PurgeID is assigned afterwards.
            /// </summary>
            public string Name
            {
                get
                {
                    switch (m_type)
                    {
                        case PurgeType.PCMModule:
                            return m_GC.PcmAt(m_module).ChannelName(m_channel);
                        case PurgeType.APCModule:
                            return m_GC.ApcAt(m_module).ChannelName(m_channel);
                        default:
                            return GCLists.ConnectionIds.Display(PurgeID);
                    }
                }
            }
        }

        /// <summary>
        /// Create a BF editor without an Instrument
        /// </summary>
        public Backflush()
        {
            InitializeComponent();

            Utility.FixControlMessageHandling(tabInlets);
        }

        /// <summary>
        /// Extract the UI into the Instrument
        /// </summary>
        public override void Extract()
        {
            // Each tab holds its editor as its first control; a tab whose first control is not an
            // IGCComponentEditor is skipped.
            foreach (DevExpress.XtraTab.XtraTabPage page in tabInlets.TabPages)
            {
                IGCComponentEditor inBF = page.Controls[0] as IGCComponentEditor;
                if (inBF != null)
                {
                    inBF.Extract();
                }
            }

            // Saved under the same key that the GC setter restores.
            MethodEditor.SaveTabSelection(tabInlets, "BFPage");
        }

        /// <summary>
        /// Establish the User Interface
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                // The base setter runs even for null. The checks below stop before any tab is
                // built when configuration data is missing or the GC has neither an APC nor a PCM
                // module.
                base.GC = value;

                if (value == null)
                    return;

                // Fill in info from m_fixedConfig
                GCContextualMethod contextualMethod = m_GC.ContextualMethod;
                if (contextualMethod == null || contextualMethod.configuration == null || contextualMethod.configuration.GCConfiguration == null)
                    return;

                m_fixedConfig = contextualMethod.configuration.GCConfiguration.Fixed;
                if (m_fixedConfig == null)
                    return;

                // Fill in info from m_varConfig
                m_varConfig = contextualMethod.configuration.GCConfiguration.Variable;
                if (m_varConfig == null)
                    return;

                if (GC.Apcs.Length <= 0 && GC.Pcms.Length <= 0)
                {
                    return;
                }

                m_iBF = null;
                // The setting holds an assembly file and a type name separated by '|'. Any other
                // number of parts skips straight to the per-inlet diagrams.
                string componentLoadInfo = Utility.GetConfigSetting<string>("BFEditor", "BackflushWizardUI.dll|Agilent.Analytical.BackflushWizard.GC7890.BackflushConditions");
                string[] sepResult = componentLoadInfo.Split(new char[] { '|' });
                if (sepResult.Length == 2)
                {
                    UserControl editor = MethodEditor.CreateEditorTab(sepResult[0], sepResult[1], tabInlets);
                    m_iBF = editor as IGCComponentEditor;
                    if (m_iBF == null)
                    {
                        // A control that is not an IGCComponentEditor is dropped by removing the
                        // last tab, and the per-inlet diagrams are built instead.
                        if (editor != null)
                            tabInlets.TabPages.RemoveAt(tabInlets.TabPages.Count - 1);
                    }
                    else
                    {
                        m_iBF.GC = m_GC;
                        m_iBF.StateChanged += Backflush_StateChanged;
                        // With the external editor as the only tab, the header is hidden, and the
                        // setter returns before RestoreTabSelection.
                        tabInlets.ShowTabHeader = DefaultBoolean.False;
                        return;
                    }
                }

                foreach (GCInlet inlet in m_GC.Inlets)
                {
                    GCComponentEditor inEdit = MethodEditor.CreateEditorTab(string.Empty, "Agilent.Analytical.GC7890.GCModel.BackflushDiagram", tabInlets) as GCComponentEditor;
                    if (inEdit != null)
                    {
                        inEdit.theMethodEditor = this.theMethodEditor;
                        (inEdit as IGCSubcomponentEditor).InitializeSubcomponent(m_GC, inlet);

                        int position = (inlet).Id;
                        // InitializeSubcomponent must run before IsBackflushable is read. An inlet
                        // that cannot be backflushed loses the tab just added.
                        if ((inEdit as BackflushDiagram).IsBackflushable == false)
                        {
                            tabInlets.TabPages.RemoveAt(tabInlets.TabPages.Count - 1);
                            continue;
                        }

                        if (position < InletEditor.Positions.Length)
                            tabInlets.TabPages[tabInlets.TabPages.Count - 1].Text = inEdit.Label + " - " + InletEditor.Positions[position];

                        inEdit.StateChanged += new EventHandler<EventArgs>(Backflush_StateChanged);
                        inEdit.Dock = DockStyle.None;
                    }
                    tabInlets.TabPages[tabInlets.TabPages.Count - 1].AutoScroll = true;
                }
                MethodEditor.RestoreTabSelection(tabInlets, "BFPage");
            }
        }

        /// <summary>
        /// Passes a child's change on to this editor's listeners and redraws the method graph, so
        /// theMethodEditor must already be set.
        /// </summary>
        void Backflush_StateChanged(object sender, System.EventArgs e)
        {
            OnStateChanged(e);
            this.theMethodEditor.theGraph.RedrawAll();
        }

        public override void Renew()
        {
            for (int i = 0; i < tabInlets.TabPages.Count; i++)
            {
                IGCComponentEditor inBF = tabInlets.TabPages[i].Controls[0] as IGCComponentEditor;
                if (inBF != null)
                {
                    inBF.Renew();
                }
            }
        }

        /// <summary>
        /// With at least one tab, the external editor's label is used when it is non-empty,
        /// otherwise the localized backflush text. With no tabs, that text is returned with a
        /// leading underscore.
        /// </summary>
        public override string Label
        {
            get
            {
                if (tabInlets.TabPages.Count > 0)
                {
                    string label = null;
                    if (m_iBF != null)
                    {
                        label = m_iBF.Label;
                    }

                    if (String.IsNullOrEmpty(label))
                    {
                        label = i18N.Backflush;
                    }

                    return label;
                }

                return "_" + i18N.Backflush;
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "backflush.htm";
            }
        }
        /// <summary>
        /// A first control that is not an IGCComponentEditor, or a tab with no controls, raises an
        /// exception. It is caught here and only traced, so the loop moves on to the next tab.
        /// </summary>
        public override void EnableEditing(bool bEnabled)
        {
            foreach (DevExpress.XtraTab.XtraTabPage tab in tabInlets.TabPages)
            {
                try
                {
                    IGCComponentEditor bf = tab.Controls[0] as IGCComponentEditor;
                    if (bf != null)
                    {
                        tab.Controls[0].Enabled = bEnabled;
                    }
                    else
                    {
                        throw (new InvalidCastException("Invalid Backflush Control loaded"));
                    }
                }
                catch (Exception ex)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "Setting Backflush Tab Enabled = {{{0}}} failed on tab {{{1}}} with error {{{2}}}", bEnabled, tab.Text, ex.Message);
                }
            }
        }

        /// <summary>
        /// Created with SourceLevels.Off, so the failures traced in EnableEditing are dropped
        /// unless the level is raised.
        /// </summary>
        private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

        /// <summary>
        /// Gives the value a RampControl ends at. With UsePostRun true it is the post-run value.
        /// Otherwise it is the Next value of the last ramp segment, or InitialValue when
        /// Utility.IsNullOrEmpty reports the ramp array empty. For example, segments ending at 20
        /// then 35 give 35.
        /// </summary>
        public static double FinalRampValue(bool UsePostRun, RampControl rc)
        {
            if (UsePostRun == false)
            {
                if (!Utility.IsNullOrEmpty(rc.Ramp))
                {
                    return rc.Ramp[rc.Ramp.Length - 1].Next;
                }

                return rc.InitialValue;
            }

            return rc.PostRunValue;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Backflush));
            this.tabInlets = new DevExpress.XtraTab.XtraTabControl();
            this.SuspendLayout();
            // 
            // tabInlets
            // 
            resources.ApplyResources(this.tabInlets, "tabInlets");
            this.tabInlets.Name = "tabInlets";
            this.tabInlets.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.tabInlets.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // BF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabInlets);
            this.DoubleBuffered = true;
            this.Name = "BF";
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabInlets;

        /// <summary>
        /// Fixed and variable configuration captured by the GC setter; the setter returns early
        /// when either one is null.
        /// </summary>
        private GC_ConfigurationFixed m_fixedConfig;
        private VariableConfiguration m_varConfig;
        /// <summary>
        /// External editor created from the BFEditor setting, or null when the per-inlet diagrams
        /// are used; Label reads its text.
        /// </summary>
        private IGCComponentEditor m_iBF;
    }
}
