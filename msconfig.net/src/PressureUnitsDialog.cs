/*
 * Lets the user pick separate pressure units for a high-vacuum gauge and a foreline gauge and maps
 * each choice to and from a PressureUnits value. Each gauge has its own group box of radio
 * buttons. The caller passes a help file name to the constructor and sets both unit properties, so
 * that one button in each group is checked, before showing the dialog. On DialogResult.OK it reads
 * the properties back. OK and Cancel set the result and close; Help opens a fixed topic in the
 * help file.
 */
using System;
using System.Windows.Forms;

namespace msconfig.net
{
    public partial class PressureUnitsDialog : Form
    {

        public PressureUnitsDialog(string strHelpFileName)
        {
            InitializeComponent();

            m_strHelpFileName = strHelpFileName;

        }

        /// <summary>
        /// The getter tests the buttons in a fixed order and returns the first checked one. Reading
        /// it while no HV button is checked, for example before the setter or the user has chosen
        /// one, throws ApplicationException.
        /// </summary>
        public PressureUnits HighVacuumPressureUnits
        {
            get
            {
                if (this.radioButtonHVbar.Checked)
                {
                    return PressureUnits.HighVacuumBar;
                }
                else if (this.radioButtonHVkPa.Checked)
                {
                    return PressureUnits.HighVacuumKiloPascal;
                }
                else if (this.radioButtonHVmbar.Checked)
                {
                    return PressureUnits.HighVacuumMilliBar;
                }
                else if (this.radioButtonHVPa.Checked)
                {
                    return PressureUnits.HighVacuumPascal;
                }
                else if (this.radioButtonHVTorr.Checked)
                {
                    return PressureUnits.HighVacuumTorr;
                }
                throw new System.ApplicationException("no High Vacuum pressure units choice checked!");
            }
            set
            {
                // Checking one button unchecks its siblings in groupBoxHV, because WinForms radio
                // buttons auto-check within their container. A value from the foreline set, such
                // as ForelineBar, falls through to the throw.
                if (PressureUnits.HighVacuumBar == value)
                {
                    this.radioButtonHVbar.Checked = true;
                }
                else if (PressureUnits.HighVacuumKiloPascal == value)
                {
                    this.radioButtonHVkPa.Checked = true;
                }
                else if (PressureUnits.HighVacuumMilliBar == value)
                {
                    this.radioButtonHVmbar.Checked = true;
                }
                else if (PressureUnits.HighVacuumPascal == value)
                {
                    this.radioButtonHVPa.Checked = true;
                }
                else if (PressureUnits.HighVacuumTorr == value)
                {
                    this.radioButtonHVTorr.Checked = true;
                }
                else
                {
                    throw new System.ApplicationException("invalid HV pressure units setting");
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as the HV property, but the foreline set offers milliTorr where
        /// the HV set offers Torr, so HighVacuumTorr reaches the throw here.
        /// </summary>
        public PressureUnits ForelinePressureUnits
        {
            get
            {
                if (this.radioButtonFLbar.Checked)
                {
                    return PressureUnits.ForelineBar;
                }
                else if (this.radioButtonFLkPa.Checked)
                {
                    return PressureUnits.ForelineKiloPascal;
                }
                else if (this.radioButtonFLmbar.Checked)
                {
                    return PressureUnits.ForelineMilliBar;
                }
                else if (this.radioButtonFLmTorr.Checked)
                {
                    return PressureUnits.ForelineMilliTorr;
                }
                else if (this.radioButtonFLPa.Checked)
                {
                    return PressureUnits.ForelinePascal;
                }
                throw new System.ApplicationException("no FL pressure units choice checked!");
            }
            set
            {
                if (PressureUnits.ForelineBar == value)
                {
                    this.radioButtonFLbar.Checked = true;
                }
                else if (PressureUnits.ForelineKiloPascal == value)
                {
                    this.radioButtonFLkPa.Checked = true;
                }
                else if (PressureUnits.ForelineMilliBar == value)
                {
                    this.radioButtonFLmbar.Checked = true;
                }
                else if (PressureUnits.ForelineMilliTorr == value)
                {
                    this.radioButtonFLmTorr.Checked = true;
                }
                else if (PressureUnits.ForelinePascal == value)
                {
                    this.radioButtonFLPa.Checked = true;
                }
                else
                {
                    throw new System.ApplicationException("invalid FL pressure units setting!");
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult makes ShowDialog return OK, and the caller then reads the two
            // unit properties.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // ShowDialog returns Cancel; the properties still reflect whatever buttons the user
            // left checked.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file given to the constructor at a fixed topic; HelpNavigator.TopicId
            // takes the topic id as a string.
            Help.ShowHelp(this, m_strHelpFileName, HelpNavigator.TopicId, 5926.ToString());
        }

        #region attributes

        /// <summary>
        /// Help file path passed to the constructor; only buttonHelp_Click uses it.
        /// </summary>
        private string m_strHelpFileName = String.Empty;

        #endregion
    }
}
