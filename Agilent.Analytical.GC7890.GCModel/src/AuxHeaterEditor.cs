/*
 * Builds one tab for each aux heater that is not hidden, hosting the editor control that heater
 * names, and passes the page-level calls (extract, renew, enable, validate, status) on to those
 * hosted editors. Setting GC rebuilds every tab. Switching tabs extracts the page being left and
 * reloads the page being entered, so edits on one tab reach the GC before another tab reads it.
 * The selected tab is saved under "AuxPage" on Extract and restored after a rebuild.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using DevExpress.XtraTab;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Method page of the auxiliary heaters: one tab per shown aux zone, each with its
    /// AuxHeaterMethodControl (as OvenEditor does for the oven and LTMs). Without aux heaters the
    /// page's label starts with "_", which hides it.
    /// </summary>
    public class AuxHeaterEditor : GCComponentEditor
    {
        private readonly XtraTabControl tabHeaters;

        public AuxHeaterEditor()
        {
            tabHeaters = new XtraTabControl();
            tabHeaters.Name = "tabAuxHeaters";
            tabHeaters.Dock = DockStyle.Fill;
            Controls.Add(tabHeaters);
            Name = "AuxHeaterEditor";
            // The page being left is written before the new one is renewed; in the other order the
            // new page would reload from a GC that lacks the edits just made.
            tabHeaters.SelectedPageChanged += delegate(object sender, TabPageChangedEventArgs e)
            {
                ExtractPage(e.PrevPage);
                RenewPage(e.Page);
            };
        }

        /// <summary>
        /// A hosted editor is the first control on its page; a null or empty page yields null, and
        /// every caller skips null.
        /// </summary>
        private static GCComponentEditor EditorOf(XtraTabPage page)
        {
            return (page != null && page.Controls.Count > 0) ? page.Controls[0] as GCComponentEditor : null;
        }

        private static void ExtractPage(XtraTabPage page)
        {
            GCComponentEditor ed = EditorOf(page);
            if (ed != null) ed.Extract();
        }

        private static void RenewPage(XtraTabPage page)
        {
            GCComponentEditor ed = EditorOf(page);
            if (ed != null) ed.Renew();
        }

        public override GasChromatograph GC
        {
            set
            {
                base.GC = value;
                if (value == null)
                    return;
                // Clearing first makes a repeated GC assignment rebuild the tabs instead of
                // appending a second set.
                tabHeaters.TabPages.Clear();
                foreach (AuxHeater aux in m_GC.AuxHeaters)
                {
                    if (aux.HideHeater)
                        continue;
                    // The label below is set on the last tab, so this relies on CreateEditorTab
                    // adding its page at the end.
                    IGCSubcomponentEditor ed = MethodEditor.CreateEditorTab(aux.EditorAssembly, aux.EditorControl, tabHeaters) as IGCSubcomponentEditor;
                    if (ed == null)
                        continue;
                    ed.theMethodEditor = theMethodEditor;
                    ed.InitializeSubcomponent(m_GC, aux);
                    tabHeaters.TabPages[tabHeaters.TabPages.Count - 1].Text = ed.Label;
                    ed.StateChanged += comp_StateChanged;
                }
                // With zero or one tab the header strip is hidden, since there is nothing to
                // switch between.
                if (tabHeaters.TabPages.Count <= 1)
                    tabHeaters.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                MethodEditor.RestoreTabSelection(tabHeaters, "AuxPage");
            }
        }

        public override void Extract()
        {
            foreach (XtraTabPage page in tabHeaters.TabPages)
                ExtractPage(page);
            MethodEditor.SaveTabSelection(tabHeaters, "AuxPage");
        }

        public override void Renew()
        {
            foreach (XtraTabPage page in tabHeaters.TabPages)
                RenewPage(page);
        }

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
            // When no tab was built, for example because every aux heater is hidden, the "_"
            // prefix hides this page.
            get { return tabHeaters.TabPages.Count > 0 ? i18N.LabelAuxHeaters : "_" + i18N.LabelAuxHeaters; }
        }

        public override string HelpTopic
        {
            get
            {
                GCComponentEditor ed = EditorOf(tabHeaters.SelectedTabPage);
                // Help follows the selected heater's editor; with no tab selected, or no editor on
                // it, the general acquisition topic is used.
                return ed != null ? ed.HelpTopic : "Acquisition/acquisition.htm";
            }
        }

        public override void EnableEditing(bool bEnabled)
        {
            foreach (XtraTabPage page in tabHeaters.TabPages)
            {
                GCComponentEditor ed = EditorOf(page);
                if (ed != null) ed.EnableEditing(bEnabled);
            }
        }

        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // Only the editor on the selected tab receives status.
            GCComponentEditor ed = EditorOf(tabHeaters.SelectedTabPage);
            if (ed != null) ed.DistributeStatusInfo(statusEx);
        }
    }
}
