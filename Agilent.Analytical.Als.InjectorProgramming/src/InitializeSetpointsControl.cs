/*
 * Edits the tower and turret position of an InitializeCommand through two combo boxes. The
 * constructor starts with a new command, and SamplerCommand can replace it. AlsConfig must be set
 * before InitializeFromConfig, which fills the combos and loads the command's current values into
 * them. The combos' Validated handlers write the user's choices back into the command.
 */
using System;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    using System;
    using System.Windows.Forms;


    public partial class InitializeSetpointsControl : UserControl, ISamplerCommandEditor
    {
        public InitializeSetpointsControl()
        {
            InitializeComponent();

            SamplerCommand = new InitializeCommand();
        }

        //-----------------------------------------------------------------
        #region ISamplerCommandEditor Members

        [CLSCompliant(false)]
        public ISamplerCommand SamplerCommand
        {
            get
            {
                return m_initCommand;
            }
            set
            {
                // A null value or any other command type is ignored, so the control keeps the
                // command it already has.
                InitializeCommand cmd = value as InitializeCommand;
                if (cmd != null)
                    m_initCommand = cmd;
            }
        }

        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig
        {
            // This lets us figure out if a syringe is installed or not
            set
            {
                m_alsConfig = value;
            }
            get
            {
                return m_alsConfig;
            }
        }

        public void InitializeFromConfig()
        {
            // Set up the sample washes tower
            cboTower.AlsConfig = m_alsConfig;
            // The tower combo is configured before the turret list is built.
            cboTower.InitializeFromConfig();
            
            // Set up the turret positions
            if (m_initCommand.Tower == TowerLocation.FR)
                cboTurretPosition.SetTurretPositions(m_alsConfig, 0);
            else
                cboTurretPosition.SetTurretPositions(m_alsConfig, 1);
            
            // enable a combo if applicable
            cboTower.EnableDataSource(true);
            // The turret list is built from the command's tower when this method runs: FR gives
            // set 0 and any other tower gives set 1. Changing the tower combo later does not
            // rebuild this list.
            cboTurretPosition.EnableDataSource(true);

            // initialize drop-down selection
            cboTower.Value = m_initCommand.Tower;
            // Values are assigned only after the data sources are enabled, so the selection
            // matches the items just loaded.
            cboTurretPosition.Value = m_initCommand.TurretPosition;
        }

        #endregion

        /// <summary>
        /// Wired to cboTower.Validated, so the command's tower changes only once the combo passes
        /// validation.
        /// </summary>
        private void cboSampleWashesInj_Validated(object sender, EventArgs e)
        {
            m_initCommand.Tower = cboTower.Value;
        }

        /// <summary>
        /// Wired to cboTurretPosition.Validated, and it copies the chosen turret position into the
        /// command.
        /// </summary>
        private void cboSampleWashesSolvBottle_Validated(object sender, EventArgs e)
        {
            m_initCommand.TurretPosition = cboTurretPosition.Value;
        }

        private InitializeCommand m_initCommand;
        private AlsSamplePrepConfig m_alsConfig;
    }
}
