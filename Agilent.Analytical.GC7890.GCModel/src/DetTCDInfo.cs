/*
 * Edits a detector's makeup gas. The constructor keeps the detector's VariableConfiguration in
 * Tag, builds a ModuleInfo from its current MakeupGas below the location label, and names it by
 * detector type. Extract writes the selected gas back into that configuration. Disposal clears Tag
 * through Shutdown, so Extract then does nothing.
 */
using Agilent.Analytical.WS7890.Client;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class DetTCDInfo : GCComponentEditor
    {
        private DeviceTypeID m_type;
        private ModuleInfo infoMakeup;
        private DetTCDInfo()
        {
            InitializeComponent();
        }

        protected void Shutdown()
        {
            this.Tag = null;
        }

        public DetTCDInfo(GCDetector det)
            : this()
        {
            this.Tag = det.VariableConfiguration;

            m_type = det.TypeId;
            lblDetLocation.Text = ModulesConfig.DetectorPosition(det.Id);
            this.infoMakeup = new ModuleInfo(det.Name, string.Empty, det.VariableConfiguration.MakeupGas);
            this.Controls.Add(infoMakeup);
            infoMakeup.TabIndex = 0;
            // Places the gas editor 4 pixels below the location label; for example, a label bottom
            // of 20 gives a Top of 24.
            infoMakeup.Top = 4 + this.lblDetLocation.Bottom;
            switch (m_type)
            {
                case DeviceTypeID.TCD:
                    // A TCD uses one gas selection for both makeup and reference, so Extract also
                    // copies it to UtilityGas.
                    infoMakeup.SetReadonlyName(i18N.MAKEUP + "/" + i18N.REFERENCE);
                    break;
                case DeviceTypeID.ECD:
                    infoMakeup.SetReadonlyName(i18N.MAKEUP);
                    break;
                default:
                    break;
            }
            this.infoMakeup.StateChanged += comp_StateChanged;
        }
        public override void Extract()
        {
            VariableConfigurationDetector varDetConfig = this.Tag as VariableConfigurationDetector;
            // Tag is null after Shutdown, or holds another type here; nothing is written in either
            // case.
            if (varDetConfig == null) return;
            varDetConfig.MakeupGas = this.infoMakeup.GasSelected;
            if (m_type == DeviceTypeID.TCD)
            {
                varDetConfig.UtilityGas = this.infoMakeup.GasSelected;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Shutdown();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
