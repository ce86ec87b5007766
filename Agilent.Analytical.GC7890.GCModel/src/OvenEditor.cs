/*
 * Shows the heater editors of a method in a DevExpress tab control, with one page per editor.
 * Setting GC builds the pages: the oven (except on G4890EA) and then each LTM. Each page's first
 * control is a GCComponentEditor that is hooked to comp_StateChanged. Extract and Renew fan out to
 * those page editors, and switching tabs extracts the page being left before renewing the page
 * being shown. The label follows the number of pages, and the selected tab is saved under
 * "OvenPage" on Extract and restored after the pages are built.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Agilent.Analytical.WS7890.Client;

using AgUIShared = Agilent.Analytical.UIShared;
using DevExpress.XtraTab;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// This class displays the GC Heaters in the Method Editor
    /// </summary>
    public class OvenEditor : GCComponentEditor
    {
        #region private data
        /// <summary>
        /// Default label; the GC setter replaces it with the single editor's label when at most one
        /// tab exists.
        /// </summary>
        private string m_label = i18N.LabelOven;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabHeaters;
        #endregion

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks the tab-change handler on disposal, matching the Subscribe(true) in the
                // constructor.
                Subscribe(false);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenEditor));
            this.tabHeaters = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabHeaters)).BeginInit();
            this.SuspendLayout();
            // 
            // tabHeaters
            // 
            resources.ApplyResources(this.tabHeaters, "tabHeaters");
            this.tabHeaters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.tabHeaters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabHeaters.Name = "tabHeaters";
            // 
            // OvenEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabHeaters);
            this.Name = "OvenEditor";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabHeaters)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructors
        public OvenEditor() : base()
        {
            InitializeComponent();
            Subscribe(true);

            Utility.ReorderControls(this);                  // MSDN doc suggests reordering so that Tab key works correctly
            Utility.FixControlMessageHandling(tabHeaters);      // correct the message handling of the XtraTabControl
        }
        #endregion

        #region General Member Functions
        void Subscribe(bool subscribing)
        {
            if (subscribing)
            {
                tabHeaters.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabHeaters_SelectedPageChanged);
            }
            else
            {
                // Removing a fresh delegate works because delegate equality compares the target
                // and the method, so this detaches the handler added in Subscribe(true).
                tabHeaters.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(tabHeaters_SelectedPageChanged);
            }
        }

        private void tabHeaters_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // done by user's action, so both pages should always exist:
            ExtractPage(e.PrevPage);
            // Extracts before renewing, so edits made on the page being left reach the business
            // object before the new page is redrawn from it.
            RenewPage(e.Page);
        }

        /// <summary>
        /// dump all GUI stuffs into business object
        /// </summary>
        public override void Extract()
        {
            // Extracts every page, visible or not, and then stores which tab is selected.
            foreach (XtraTabPage page in tabHeaters.TabPages)
            {
                ExtractPage(page);
            }
            MethodEditor.SaveTabSelection(tabHeaters, "OvenPage");
        }

        /// <summary>
        /// render the viewable GUI stuffs based on business object contents
        /// </summary>
        public override void Renew()
        {
            // Renews all other pages first and the selected page once at the end, so the visible
            // page is renewed last.
            foreach (XtraTabPage page in tabHeaters.TabPages)
            {
                if (page != tabHeaters.SelectedTabPage)
                {
                    RenewPage(page);
                }
            }
            RenewPage(tabHeaters.SelectedTabPage);
        }

        /// <summary>
        /// extract data from visible controls. may not be needed.
        /// </summary>
        /// <param name="page"></param>
        private void ExtractPage(XtraTabPage page)
        {
            // Skips a null page or an empty page, and looks only at the page's first control.
            if (page!=null && page.Controls.Count > 0)
            {
                GCComponentEditor ed = page.Controls[0] as GCComponentEditor;
                if (ed != null)
                {
                    ed.Extract();
                }
            }
        }

        /// <summary>
        /// render visible controls
        /// </summary>
        /// <param name="page"></param>
        private void RenewPage(XtraTabPage page)
        {
            if (page!=null && page.Controls.Count > 0)
            {
                GCComponentEditor ed = page.Controls[0] as GCComponentEditor;
                if (ed != null)
                {
                    ed.Renew();
                }
            }
        }


        #endregion

        #region Inherited from GCComponentEditor
        public override GasChromatograph GC
        {
            set
            {
                base.GC = value;
                if (value==null)
                    return;

                GCComponentEditor last = null;
                // The oven gets no tab on G4890EA; LTM tabs follow in collection order, and last
                // keeps the most recently created editor.
                if (m_GC.Oven != null && !Utility.IsGCModelNumber (Utility.GC78SeriesModelNumber.G4890EA) )
                    last = CreateEditorTab(m_GC.Oven);
                foreach (GCLtm ltm in m_GC.Ltms)
                    last = CreateEditorTab(ltm);

                // With zero or one tab the header is hidden; one LTM and no oven, for example,
                // gives the label of that LTM's editor, while zero tabs leaves the label
                // unchanged.
                if (tabHeaters.TabPages.Count <= 1)
                {
                    tabHeaters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                    if (last!=null) m_label = last.Label;
                }
                else
                    m_label = i18N.LabelOven;

                MethodEditor.RestoreTabSelection(tabHeaters, "OvenPage");
            }
        }


        /// <summary>
        /// Main purpose is to create the sub-editor from the sub-component
        /// Component editors must initialize with the actual sub-component being controlled
        /// </summary>
        /// <param name="gcComponent"></param>
        /// <returns>GCComponentEditor for that GCComponent</returns>
        private GCComponentEditor CreateEditorTab(GCComponent gcComponent)
        {
            if (gcComponent == null)
                return null;
            GCComponentEditor ctrl = null;
            try
            {
                // MethodEditor.CreateEditorTab is taken to have added a page, because the code
                // below names the last page; with Name "OvenEditor", the second page becomes
                // "OvenEditor1".
                IGCSubcomponentEditor edComponent = MethodEditor.CreateEditorTab(gcComponent.EditorAssembly, gcComponent.EditorControl, tabHeaters) as IGCSubcomponentEditor;
                edComponent.theMethodEditor = theMethodEditor;
                ctrl = edComponent as GCComponentEditor;
                if (edComponent != null)
                {
                    edComponent.InitializeSubcomponent(m_GC, gcComponent);

                    // add all the Designer suggested changes.. 
                    // possibly needed to ensure that while viewing one editor
                    // any dependencies can me made invisible..
                    Utility.ReorderControls(edComponent as Control);

                    int i = tabHeaters.TabPages.Count - 1;
                    tabHeaters.TabPages[i].Name = this.Name + Convert.ToString(i);
                    tabHeaters.TabPages[i].Text = edComponent.Label;

                    if (ctrl != null)
                        ctrl.StateChanged += new EventHandler<EventArgs>(comp_StateChanged);

                }
            }
            catch (Exception )
            {
            }
            // Any exception during creation is caught, and the method returns whatever ctrl held
            // at that point.
            return ctrl;
        }

        /// <summary>
        /// Public validation and subcomponent validation both defer to ValidateXtraTab over the
        /// heater tabs.
        /// </summary>
        public override bool ValidateChildren()
        {
            return ValidateXtraTab(tabHeaters);
        }

        protected override bool ValidateSubcomponents()
        {
            return ValidateXtraTab(tabHeaters);
        }

        public override string Label
        {
            get { return m_label; }
        }

        public override string HelpTopic
        {
            get
            {
                // The help topic comes from the selected page's editor, and a fixed acquisition
                // page is returned when there is none.
                if (tabHeaters.SelectedTabPage != null)
                {
                    IGCComponentEditor ed = tabHeaters.SelectedTabPage.Controls[0] as IGCComponentEditor;
                    if (ed != null)
                        return ed.HelpTopic;
                }
                return "Acquisition/acquisition.htm";
            }
        }

        /// <summary>
        /// enables/disables all heater editors
        /// </summary>
        /// <param name="bEnabled"></param>
        public override void EnableEditing(bool bEnabled)
        {
            // Enables or disables each page's first control; a page whose first control is not an
            // IGCComponentEditor throws, which is caught and traced, and the loop moves on to the
            // next page.
            foreach (XtraTabPage page in tabHeaters.TabPages)
            {
                try
                {
                    IGCComponentEditor componentEdior = page.Controls[0] as IGCComponentEditor;
                    if (componentEdior != null)
                        page.Controls[0].Enabled = bEnabled;
                    else
                        throw new System.InvalidCastException("Invalid Inlet Control loaded");
                }
                catch (Exception ex)
                {
                    // tsME is created with SourceLevels.Off, so by default this event is not
                    // emitted.
                    tsME.TraceEvent(TraceEventType.Information, 1, "Setting Heater Tab Enabled = {{{0}}} failed on tab {{{1}}} with error {{{2}}}", bEnabled, page.Text, ex.Message);
                }
            }
        }

        /// <summary>
        /// Propogate the status information to the heaters
        /// </summary>
        /// <param name="statusEx"></param>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // Status goes only to the selected page's editor; hidden pages receive nothing.
            XtraTabPage page = tabHeaters.SelectedTabPage;
            if (page == null) return;

            IGCComponentEditor componentEdior = page.Controls[0] as IGCComponentEditor;
            if (componentEdior == null) return;

            componentEdior.DistributeStatusInfo(statusEx);
        }
        #endregion

        #region Trace Source
        private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);
        #endregion
    }
}
