using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;


namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// This class gives a user the ability to configure and use each kind of Inlet
    /// It uses the XtraTab Control, with a child instance associated with instance 
    /// of GCInlet, created in the GC. from the GC, we retrieve an 
    /// "EditorAssembly" and "EditorControl", and create a Control
    /// </summary>
    public class InletEditor : GCComponentEditor
    {
        #region Test Support

        /// <summary>
        /// Tracing is off at this level, so the TraceEvent calls in this class emit nothing unless
        /// the level is raised.
        /// </summary>
        private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

        #endregion Test Support
        #region Constant InletEditor variables

        /// <summary>
        /// Hold the positions for each inlet
        /// </summary>
        public static string[] Positions = {i18N.FrontPosition, i18N.BackPosition};
        public static i18NEnum<InletMethodSetpointsOperationMode> OpModes = new i18NEnum<InletMethodSetpointsOperationMode>();

        #region Direct Mode support
        /// <summary>
        /// Sentinel cast into the operation-mode enum to mark direct mode alongside the real modes.
        /// </summary>
        private const int INLET_OPMODE_DIRECT = -1;
        public class OpMode
        {
            private InletMethodSetpointsOperationMode m_mode;
            public OpMode(InletMethodSetpointsOperationMode mode)
            {
                m_mode = mode;
            }
            /// <summary>
            /// Whatever int is passed, this builds the direct-mode entry; the value itself is not
            /// stored.
            /// </summary>
            public OpMode(int intMode)
            {
                m_mode = (InletMethodSetpointsOperationMode)INLET_OPMODE_DIRECT;
            }
            public override string ToString()
            {
                if (m_mode == (InletMethodSetpointsOperationMode)INLET_OPMODE_DIRECT)
                    return i18N.DIRECT;
                else
                    return OpModes.Display(m_mode);
            }
            /// <summary>
            /// Returns the stored mode. For direct mode that is the -1 sentinel, so callers must
            /// test for it before using the value as a real mode.
            /// </summary>
            public InletMethodSetpointsOperationMode setting
            {
                get
                {
                    return m_mode == (InletMethodSetpointsOperationMode)INLET_OPMODE_DIRECT ?
                        (InletMethodSetpointsOperationMode)INLET_OPMODE_DIRECT : m_mode;
                }
            }
        }
        #endregion

        #endregion Constant InletEditor variables

        #region Native member variables of InletEditor

        private System.ComponentModel.IContainer components;            // Container for items made by designer... required
        private DevExpress.XtraTab.XtraTabControl tabInlets;

        #endregion Native member variables of InletEditor

        /// <summary>
        /// Free Workspace and the IContainer Components associated with 
        /// this instance
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// This initialzes the native variables of InletEditor
        /// This is required by the Designer -- do not alter the below
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InletEditor));
            this.tabInlets = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabInlets)).BeginInit();
            this.SuspendLayout();
            // 
            // tabInlets
            // 
            resources.ApplyResources(this.tabInlets, "tabInlets");
            this.tabInlets.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.tabInlets.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabInlets.Name = "tabInlets";
            // 
            // InletEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabInlets);
            this.Name = "InletEditor";
            ((System.ComponentModel.ISupportInitialize)(this.tabInlets)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Calls the InnitializeComponent call as required by the Designer
        /// </summary>
        public InletEditor()
        {
            InitializeComponent();
            Utility.FixControlMessageHandling(tabInlets);
        }

        #region GCComponentEditor Overrides

        /// <summary>
        /// Take values from this component editor, and tell the underlying model object
        /// to save them -- make model object reflect what is in this component editor
        /// </summary>
        public override void Extract()
        {
            // Only the first control on each page is treated as the inlet editor. Empty pages and
            // controls that are not subcomponent editors are skipped.
            for (int i = 0; i < tabInlets.TabPages.Count; i++)
            {
                if (tabInlets.TabPages[i].Controls.Count > 0)
                {
                    IGCSubcomponentEditor sub = tabInlets.TabPages[i].Controls[0] as IGCSubcomponentEditor;
                    if (sub != null)                    
                        sub.Extract();
                }
            }
            // Saved under the same key that the GC setter restores, so reopening returns to the
            // last inlet page.
            MethodEditor.SaveTabSelection(tabInlets, "InletPage");
        }

        public override void Renew()
        {
            for (int i = 0; i < tabInlets.TabPages.Count; i++)
            {
                if (tabInlets.TabPages[i].Controls.Count > 0)
                {
                    GCComponentEditor ed = tabInlets.TabPages[i].Controls[0] as GCComponentEditor;
                    if (ed != null)
                        ed.Renew();
                }
            }
        }

        public override void ConsumablesChanged()
        {
            for (int i = 0; i < tabInlets.TabPages.Count; i++)
            {
                if (tabInlets.TabPages[i].Controls.Count > 0)
                {
                    GCComponentEditor ed = tabInlets.TabPages[i].Controls[0] as GCComponentEditor;
                    if (ed != null)
                        ed.ConsumablesChanged();
                }
            }
        }
        #endregion GCComponentEditor Overrides

        #region INotifyDataChange Implementation
        /// <summary>
        /// sent from the method editor when an instrument method is
        /// being acquired from an instrument
        /// </summary>
        /// <param name="statusEx"></param>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            XtraTabPage tab = tabInlets.SelectedTabPage;
            if (tab != null)
            {
                // Only the selected tab receives status; the other inlet editors do not get it.
                IGCSubcomponentEditor buddy = tab.Controls[0] as IGCSubcomponentEditor;
                if (buddy != null)
                    buddy.DistributeStatusInfo(statusEx);
            }
        }
        #endregion IDataUpdate Implementation

        #region INotifyFormValidating Implementation
        
        /// <summary>
        /// Called by MethodEditor form, in order to check whether this object
        /// is valid.  This object will determine that by asking its quantity 
        /// providers whether or not they like their current settings for their
        /// controls...
        /// </summary>
        /// <returns></returns>
        public override bool ValidateChildren()
        {
            return ValidateXtraTab(tabInlets);
        }
        #endregion INotifyFormValidating Implementation

        #region Public Properties
        /// <summary>
        /// return an i18N string used by the component editor hosting this object 
        /// in order to display this child component
        /// </summary>
        public override string Label
        {
            get
            {
                // With no GC, or a GC with no inlets, the label gets a leading underscore;
                // otherwise the plain label is returned.
                return (m_GC == null || m_GC.Inlets.Length < 1) ? "_" + i18N.LabelInlets : i18N.LabelInlets;
            }
        }

        /// <summary>
        /// return an URI path to a specific HTML help file
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                if (tabInlets.SelectedTabPage != null)
                {
                    IGCComponentEditor gg = tabInlets.SelectedTabPage.Controls[0] as IGCComponentEditor;
                    if (gg != null)
                        return gg.HelpTopic;
                }
                // Fallback page when no tab is selected or its first control is not an editor.
                return "Acquisition/acquisition.htm";
            }
        }
        #endregion Public Properties

        #region Public Methods

        public override void EnableEditing(bool bEnabled)
        {
            IGCComponentEditor ed;
            foreach(XtraTabPage p in tabInlets.TabPages)
            {
                try
                {
                    // An empty page throws here, and a non-editor control is turned into an
                    // InvalidCastException. Both land in the catch, so they are traced and the
                    // loop continues with the remaining tabs.
                    ed = ((Control)p).Controls[0] as IGCComponentEditor;
                    if (ed != null)
                        ((Control)p).Controls[0].Enabled = bEnabled;
                    else
                        throw new InvalidCastException("Invalid Inlet Control loaded");
                }
                catch (Exception ex)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1,
                        "Setting Inlet Tab Enabled = {{{0}}} failed on tab {{{1}}} with error {{{2}}}", bEnabled, ((Control)p).Text, ex.Message);
                }
            }
        }
        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// This gets referenced quite a bit in this file, centralize it...
        /// provide a simpleway to apply a tab label to a XtraTabPage
        /// using a generic name, plus an i18N string offering more
        /// information...
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="component"></param>
        /// <param name="ed"></param>
        private void ApplyTabLabel(XtraTabPage tab, GCComponent component, IGCSubcomponentEditor ed)
        {
            try
            {
                int id = component.Id;
                // Positions has two entries (front, back). An Id of 2 or more leaves the tab text
                // untouched.
                if (id < Positions.Length)
                {
                    tab.Text = ed.Label;
                    // The position suffix is added only when InstallableLimit is not 1, giving
                    // e.g. "label - Back" for Id 1.
                    if (component.InstallableLimit != 1)
                        tab.Text += " - " + Positions[id];
                }
            }
            catch (NullReferenceException ex)
            {
                // Null parts are only traced, so a failed label leaves the tab text as it was.
                tsME.TraceEvent(TraceEventType.Information, 1,
                    "ApplyTabLabel: GCComponent, tab, or editor object was null.  Exception Message {{{0}}}", ex.Message);
            }
        }
        #endregion Internal Methods

        /// <summary>
        /// We only have one GC, stored in the parent class.
        /// Here need to set the GC value of the parent
        /// then cast the GCComponent objects into GCInlet objects
        /// for which we create tabs containing Controls, and assign
        /// the GCInlet to the control using its InitializeSubcomponent method.
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                // Runs first; the loop below reads the inlets from m_GC, not from value. A null
                // value leaves the existing tabs as they are.
                base.GC = value;
                if (value != null)
                {
                    // cast the known components to inlets..
                    GCInlet[] inlets = m_GC.Inlets;

                    for (int i = 0; i < inlets.Length; i++)
                    {
                        // A failure for one inlet is swallowed so that the remaining inlets still
                        // get their tabs.
                        try
                        {
                            #region Load Assembly, Instanciate Control, call InitializeSubcomponent

                            IGCSubcomponentEditor sub = MethodEditor.CreateEditorTab(inlets[i].EditorAssembly, inlets[i].EditorControl, tabInlets) as IGCSubcomponentEditor;
                            if (sub != null)
                            {
                                // Assigned before InitializeSubcomponent so it is already set if
                                // initialization uses it.
                                sub.theMethodEditor = theMethodEditor;
                                sub.InitializeSubcomponent(m_GC, inlets[i]);
                                Utility.ReorderControls(sub as Control);
                                // Uses TabPages[i], so this relies on each earlier inlet having
                                // added exactly one page, in inlet order.
                                ApplyTabLabel(tabInlets.TabPages[i], inlets[i], sub);
                                if (sub as GCComponentEditor != null)
                                    (sub as GCComponentEditor).StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
                            }
                            #endregion Load Assembly, Instanciate Control, call InitializeSubcomponent
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Restored only after every tab exists, so a saved selection can point at any
                    // inlet.
                    MethodEditor.RestoreTabSelection(tabInlets, "InletPage");
                    // With one tab or none, the tab header is hidden.
                    if( tabInlets.TabPages.Count <= 1 )
                        tabInlets.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                    ValidateSubcomponents();
                }
            }
        }

        protected override bool ValidateSubcomponents()
        {
            return ValidateXtraTab(tabInlets);
        }
    }
}
