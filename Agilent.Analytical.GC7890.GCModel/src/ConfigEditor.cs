/*
 * Builds a tabbed configuration editor: one tab per letter of a configured string, then most
 * editor calls (setting the GC, renewing, extracting, status, consumables, disabling, help topic)
 * are passed on to the editor control that is the first control on each tab page. Switching pages
 * validates and extracts the page being left and renews the page being entered. An
 * InvalidOperationException during that extraction cancels the switch. Per-serial-number
 * DriverSettings live in static fields shared by all instances: OpenSettings replaces them when
 * the serial number changes, and PersistSettings saves, closes and clears them. The two
 * event-argument classes each carry one value to listeners, an inlet mode or an inlet.
 */
using System;
using System.Collections.Generic;
using System.Collections; // For IEnumerator
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Agilent.Analytical.UIShared; // for QPInfo, Quantity
using Agm = Agilent.Analytical.WS7890.Client;
using static Agilent.Analytical.GC7890.GCLists;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.GCModel
{
    // the inlet mode has changed
    // use to forward inlet mode change to components that haven't been instantiated.
    public class GC7890InletModeChangeEventArgs : EventArgs
    {
        private Agilent.Analytical.WS7890.Client.InletMethodSetpointsOperationMode m_mode;

        public GC7890InletModeChangeEventArgs(Agilent.Analytical.WS7890.Client.InletMethodSetpointsOperationMode mode)
        {
            m_mode = mode;
        }

        public Agilent.Analytical.WS7890.Client.InletMethodSetpointsOperationMode mode
        {
            get { return m_mode; }
        }
    }

    /// <summary>
    /// Carries the GCInlet to be refreshed; the constructor stores it and the inlet property
    /// returns it unchanged.
    /// </summary>
    public class GC7890InletTimeToRefreshEventArgs : EventArgs
    {
        private GCInlet gcinlet;

        public GC7890InletTimeToRefreshEventArgs(GCInlet inlet)
        {
            gcinlet = inlet;
        }

        public GCInlet inlet
        {
            get { return gcinlet; }
        }
    }

    public partial class ConfigEditor : GCComponentEditor
    {
        /// <summary>
        /// Created with SourceLevels.Off, so the per-tab failure traces below emit nothing unless
        /// the switch level is raised.
        /// </summary>
        private static TraceSource tsME = new TraceSource("GC7890:", SourceLevels.Off);
        /// <summary>
        /// Static, so one settings object is shared by every ConfigEditor; it is null until
        /// OpenSettings runs and again after PersistSettings.
        /// </summary>
        public static DriverSettings Settings = null; // component (detector or inlet) per-method settings
        /// <summary>
        /// Empty means nothing is open; OpenSettings never stores an empty serial number, so its
        /// first call always creates Settings.
        /// </summary>
        private static string SettingsSN = String.Empty;  // Serial number for current settings

        // because some columns will look at detector flow
        public override GasChromatograph GC
        {
            set
            {
                this.SuspendLayout();
                if (value != null)
                {
                    // m_GC is cleared while the saved tab is restored because both page-change
                    // handlers return early on a null m_GC; this keeps the restore from
                    // extracting, renewing or re-saving the selection.
                    m_GC = null;
                    MethodEditor.RestoreTabSelection(this.tabConfig, GetTabPersistId());
                    m_GC = value;
                    // Records the configuration variables as XML at the moment a GC is assigned.
                    m_xmlEnteringConfig = Utility.PutToXml(m_GC.ContextualMethod.configuration.GCConfiguration.Variable);
                    // This class's settings are opened for the instrument's serial number before
                    // any tab receives the GC.
                    OpenSettings(m_GC.GCSerialNumber);

                    // A tab whose first control is not an IGCComponentEditor fails on the null
                    // cast result; the failure is traced and the remaining tabs are still set.
                    foreach (DevExpress.XtraTab.XtraTabPage page in tabConfig.TabPages)
                    {
                        try
                        {
                            IGCComponentEditor editor = page.Controls[0] as IGCComponentEditor;
                            editor.theMethodEditor = theMethodEditor;
                            editor.GC = value;
                        }
                        catch (Exception exp)
                        {
                            tsME.TraceEvent(TraceEventType.Information, 1, "Config tab set failed on tab {{{0}}} with error {{{1}}}", page.Text, exp.Message);
                        }
                    }
                    
                    MethodEditor.OpenSettings(m_GC.GCSerialNumber);
                }
                this.ResumeLayout(true);
                // Runs after layout resumes and also when value is null.
                ValidateSubcomponents();
            }
        }

        /// <summary>
        /// Tabs whose control is not a GCComponentEditor are skipped instead of failing.
        /// </summary>
        public override void ConsumablesChanged()
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in tabConfig.TabPages)
            {
                GCComponentEditor editor = page.Controls[0] as GCComponentEditor;
                if (editor != null)
                {
                    editor.ConsumablesChanged();
                }
            }

        }

        public ConfigEditor()
        {
            InitializeComponent();
            Utility.FixControlMessageHandling((System.Windows.Forms.Control)tabConfig);
            tabConfig.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnSelectedPageChanged);
            tabConfig.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(OnSelectedPageChanging);
            this.lblReadOnly.Text = String.Empty;
            // Each letter of this string creates one tab, in string order; for example "VCMA"
            // gives Misc, Column, Modules, then ALS tabs, and a letter not in the switch creates
            // nothing.
            String enabled = Utility.GetConfigSetting<String>("ConfigEditors", "VCMA");
            // create tabs for components
            for (int i = 0; i < enabled.Length; i++)
            {
                String control = String.Empty;
                UserControl editorTab = null;
                try
                {
                    Char editorType = enabled[i];
                    switch (editorType)
                    {
                        case 'A':
                            control = "Agilent.Analytical.GC7890.Als.AlsConfigEditorControl";
                            // Only the 'A' editor names a separate assembly; the other letters
                            // pass an empty assembly name.
                            editorTab = MethodEditor.CreateEditorTab("AgGC7890AlsME.dll", control, tabConfig);
                            break;
                        case 'C':
                            control = "Agilent.Analytical.GC7890.GCModel.ColumnConfig";
                            editorTab = MethodEditor.CreateEditorTab("", control, tabConfig);
                            break;
                        case 'M':
                            control = "Agilent.Analytical.GC7890.GCModel.ModulesConfig";
                            editorTab = MethodEditor.CreateEditorTab("", control, tabConfig);
                            break;
                        case 'V':
                            control = "Agilent.Analytical.GC7890.GCModel.MiscConfig";
                            editorTab = MethodEditor.CreateEditorTab("", control, tabConfig);
                            break;
                    }
                    // Hooks StateChanged so state changes inside the new tab reach
                    // comp_StateChanged.
                    GCComponentEditor editor = editorTab as GCComponentEditor;
                    if (editor != null)
                    {
                        editor.StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
                    }
                }
                catch (Exception exp)
                {
                    // The message box is titled with the control type name; the loop goes on with
                    // the next letter.
                    MessageBox.Show(exp.ToString(), control);
                }
            }

            // Captions come from each editor's Label; a page whose control is not an
            // IGCComponentEditor is traced and keeps its text.
            foreach (DevExpress.XtraTab.XtraTabPage page in tabConfig.TabPages)
            {
                try
                {
                    IGCComponentEditor editor = page.Controls[0] as IGCComponentEditor;
                    if (editor != null)
                    {
                        page.Text = editor.Label;
                    }
                    else
                    {
                        throw new InvalidCastException("Invalid Configuration Control loaded");
                    }
                }
                catch (Exception exp)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "Config tab initialization failed on tab {{{0}}} with error {{{1}}}", page.Text, exp.Message);
                }
            }
            // The read-only banner stays hidden behind the tabs until DisableEditing shows it.
            this.lblReadOnly.Visible = false;
            this.lblReadOnly.SendToBack();

            // With one tab or none, the header is hidden.
            if (this.tabConfig.TabPages.Count <= 1)
                tabConfig.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        } // ctor

        public void DisableEditing()
        {
            // This flag makes Renew, the page-changing handler and Extract(tab) return early.
            m_bReadOnlyMethod = true;
            lblReadOnly.Visible = true;
            lblReadOnly.BringToFront();
            // Right-aligns the banner with a 4-pixel margin; for example, width 600 and label
            // width 100 give Left 496.
            lblReadOnly.Left = this.Width - 4 - lblReadOnly.Width;

            foreach (DevExpress.XtraTab.XtraTabPage page in tabConfig.TabPages)
            {
                try
                {
                    IGCComponentEditor editor = page.Controls[0] as IGCComponentEditor;
                    if (editor != null)
                    {
                        editor.EnableEditing(false);
                    }
                    else
                    {
                        throw new InvalidCastException("Invalid Configuration Control loaded");
                    }
                }
                catch (Exception exp)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "Config tab diabling failed on tab {{{0}}} with error {{{1}}}", page.Text, exp.Message);
                }
            }
            lblReadOnly.Enabled = true;
        } // DisableEditing

        // put changes made external to this page into controls
        public override void Renew()
        {
            // A read-only method is never refreshed from outside changes.
            if (m_bReadOnlyMethod)
                return;

            // Each tab renews on its own; a cast or renew failure on one tab is traced and the
            // others continue.
            foreach (DevExpress.XtraTab.XtraTabPage page in tabConfig.TabPages)
            {
                try
                {
                    ((IGCComponentEditor)page.Controls[0]).Renew();
                }
                catch (Exception exp)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "Config tab renew failed on tab {{{0}}} with error {{{1}}}", page.Text, exp.Message);
                }
            }
        } // Renew


        private string GetTabPersistId()
        {
            // Key for saving and restoring the selected tab; for example, the name "ConfigEditor"
            // gives "ConfigEditor-ConfigPage".
            return this.Name + "-ConfigPage";
        }

        private void OnSelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (m_bReadOnlyMethod || m_GC == null)
                return;

            if (e.PrevPage != null)
            {
                IGCComponentEditor editor = e.PrevPage.Controls[0] as IGCComponentEditor;
                if (editor != null)
                    try
                    {
                        // The page being left is marked valid or invalid and its values are
                        // written back. InvalidOperationException cancels the switch so the user
                        // stays put, and InvalidExpressionException lets the switch proceed.
                        GCComponentEditor.MarkTabValidity(e.PrevPage, ((UserControl)editor).ValidateChildren());
                        editor.Extract();
                    }
                    catch (InvalidOperationException)
                    {
                        e.Cancel = true; // Go nowhere
                    }
                    catch (InvalidExpressionException) // user probably cleared one-of-many that would break the rule
                    { }
            }
        }

        private void OnSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (m_GC == null)
                return;

            if (e.Page != null)
            {
                IGCComponentEditor editor = e.Page.Controls[0] as IGCComponentEditor;
                if (editor != null)
                    editor.Renew();

                // The selection is saved only when a page is actually entered.
                MethodEditor.SaveTabSelection(this.tabConfig, GetTabPersistId());
            }
        }

        private void Extract(DevExpress.XtraTab.XtraTabPage tab)
        {
            try
            {
                if (m_bReadOnlyMethod)
                    return;
                // Forces evaluation before extracting the tab, then renews the method editor after
                // the extract.
                MethodEditor.ForceEvaluation(this);
                ((IGCComponentEditor)tab.Controls[0]).Extract();
                this.theMethodEditor.Renew();
            }
            catch (Exception exp)
            {
                tsME.TraceEvent(TraceEventType.Information, 1, "Config tab extract failed on tab {{{0}}} with error {{{1}}}", tab.Text, exp.Message);
                // Traced and rethrown, so the public Extract fails with the original exception.
                throw;
            }
        }

        /// <summary>
        /// Status reaches only the selected tab's editor; other tabs get no update.
        /// </summary>
        public override void DistributeStatusInfo(Agm.StatusEx statusEx)
        {
            DevExpress.XtraTab.XtraTabPage page = tabConfig.SelectedTabPage;
            if (page != null)
            {
                IGCComponentEditor editor = page.Controls[0] as IGCComponentEditor;
                if (editor != null)
                {
                    editor.DistributeStatusInfo(statusEx);
                }
            }
        }

        public override void Extract()
        {
            // Validation marks the tabs, but its result does not stop the extraction that follows.
            ValidateChildren();
            Extract(this.tabConfig.SelectedTabPage);
            MethodEditor.SaveTabSelection(this.tabConfig, GetTabPersistId());
        }

        public override string Label
        {
            get
            {
                return i18N.LabelConfigEditor;
            }
        }

        public override string HelpTopic
        {
            get
            {
                if (this.tabConfig.SelectedTabPage != null && this.tabConfig.SelectedTabPage.Controls.Count > 0)
                {
                    IGCComponentEditor editor = this.tabConfig.SelectedTabPage.Controls[0] as IGCComponentEditor;
                    if (editor != null)
                        return editor.HelpTopic;
                }
                // Used when no page is selected, the page is empty, or its control is not an
                // IGCComponentEditor.
                return "Configuration/method/ConfigurationMethod.htm";
            }
        }

        /// <summary>
        /// Passing true does nothing here.
        /// </summary>
        public override void EnableEditing(bool bEnabled)
        {
            if (!bEnabled)
                DisableEditing();
        }

        public override bool ValidateChildren()
        {
            // Both validation overrides run the same check over all tab pages.
            return GCComponentEditor.ValidateXtraTab(tabConfig);
        }

        protected override bool ValidateSubcomponents()
        {
            return GCComponentEditor.ValidateXtraTab(tabConfig);
        }

        /// <summary>
        /// Does nothing when no settings are open. Clearing SettingsSN makes the next OpenSettings
        /// create a fresh object. Dispose also calls this unless the editor is read-only.
        /// </summary>
        public static void PersistSettings()
        {
            if (Settings != null)
            {
                Settings.SaveSettingsToFile();
                Settings.Close();
                Settings.Dispose();
                Settings = null;
                SettingsSN = String.Empty;
            }
        }

        /// <summary>
        /// Null or empty serial numbers share the key "NoSerialNumber". Settings are replaced only
        /// on a different serial number: opening "A" twice keeps one object, while "A" then "B"
        /// saves A's settings first.
        /// </summary>
        public static void OpenSettings(string serialNumber)
        {
            if (String.IsNullOrEmpty(serialNumber))
                serialNumber = "NoSerialNumber";
            if (serialNumber.CompareTo(SettingsSN) != 0)
            {
                PersistSettings();
                Settings = new DriverSettings("ConfigSupplemental.xml", serialNumber);
                SettingsSN = serialNumber;
            }
        }
    } // partial class ConfigEditor
}
