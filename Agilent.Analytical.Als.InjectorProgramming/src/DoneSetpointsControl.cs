/*
 * Edits the tower location of a DoneCommand through one combo box. Assigning SamplerCommand copies
 * the command's tower into the box, and validating the box writes the chosen value back into that
 * same command object. AlsConfig should be set before InitializeFromConfig, which hands it to the
 * combo box, fills the box and enables its data source.
 */
namespace Agilent.Analytical.Als.InjectorProgramming {
    using System;
    using System.Windows.Forms;

    #region DoneSetpointsControl Class

    public partial class DoneSetpointsControl : System.Windows.Forms.UserControl, ISamplerCommandEditor {
        #region Member Variables

        private DoneCommand m_doneCommand;
        private AlsSamplePrepConfig m_alsConfig;

        #endregion

        #region Constructor

        public DoneSetpointsControl() {
            this.InitializeComponent();
            // Starting with a fresh command means the Validated handler always has a command to
            // write to, even before a caller assigns one.
            this.SamplerCommand = new DoneCommand();
        }

        #endregion

        #region Properties

        [System.CLSCompliant(false)]
        public ISamplerCommand SamplerCommand {
            get {
                return m_doneCommand;
            }
            set {
                // Values that are not a DoneCommand, including null, are ignored and the current
                // command is kept.
                DoneCommand doneCmd = value as DoneCommand;
                if (doneCmd != null) {
                    m_doneCommand = doneCmd;
                    cboTower.Value = m_doneCommand.Tower;
                }
            }
        }

        [System.CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig {
            get {
                return m_alsConfig;
            }
            set {
                this.m_alsConfig = value;
            }
        }

        #endregion

        #region Methods

        public void InitializeFromConfig() {

            cboTower.AlsConfig = m_alsConfig;

            // initialize all the combo boxes
            cboTower.InitializeFromConfig();

            // Enable data sources that combo boxes bind to
            cboTower.EnableDataSource(true);

        }

        #endregion

        #region Event Handlers

        private void cboSampleWashesInj_Validated(object sender, System.EventArgs e) {
            // Updates the caller's command object directly, so the change is visible without
            // reading SamplerCommand again.
            m_doneCommand.Tower = cboTower.Value;
        }

        #endregion
    }

    #endregion
}
