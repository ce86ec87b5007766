/*
 * A dialog for editing one instrument's configuration: mass spectrometer and gas chromatograph
 * model and IP address, CTC sampler port, data analysis mode, serial number, name, offline flag
 * and DC polarity. Public properties read and write the controls directly, so a caller can preset
 * values and read them back after the dialog closes with DialogResult.OK. buttonOK_Click runs its
 * checks in a fixed order and stops at the first failure, showing a message and focusing the
 * control at fault. Event handlers keep the CTC checkbox and port list consistent with the chosen
 * GC model and with whether a ctc.ini file was found at construction.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Net;
using msconfig.net.Properties;

namespace msconfig.net
{
    public class FormConfigureOneInstrument : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxMassSpectrometer;
        private System.Windows.Forms.ComboBox comboBoxMSModel;
        private System.Windows.Forms.Label labelMSModel;
        private System.Windows.Forms.Label labelMSAddress;
        private System.Windows.Forms.RadioButton radioButtonDCPolarityNegative;
        private System.Windows.Forms.RadioButton radioButtonDCPolarityPositive;
        private System.Windows.Forms.Label labelDCPolarity;
        private System.Windows.Forms.TextBox textBoxMSAddress;
        private System.Windows.Forms.GroupBox groupBoxGasChromatograph;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxGCAddress;
        private System.Windows.Forms.ComboBox comboBoxGCModel;
        private System.Windows.Forms.Label labelCTCPort;
        private System.Windows.Forms.ComboBox comboBoxCTCPort;
        private System.Windows.Forms.CheckBox checkBoxCTCSampler;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxDataAnalysis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelSerialNumber;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.CheckBox checkBoxOfflineInstrument;
        private System.Windows.Forms.Label labelInstrumentName;
        private System.Windows.Forms.TextBox textBoxInstrumentName;
        /// <summary>
        /// The 1-based slot being edited, compared with NameAlreadyUsed's result so an instrument
        /// may keep its own name.
        /// </summary>
        private int m_iInstrumentConfiguration1Based;
        /// <summary>
        /// Set once in the constructor; when false the CTC checkbox is never enabled by
        /// comboBoxGCModel_SelectedIndexChanged.
        /// </summary>
        private bool m_bCTCDriverFolderPresent;
        private string m_strHelpFileName;
        /// <summary>
        /// Position i holds the name of instrument i + 1, matching the 1-based numbering of
        /// m_iInstrumentConfiguration1Based.
        /// </summary>
        private string[] m_strUsedInstrumentNames;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources to each, and wires
        /// SelectedIndexChanged on both model lists, CheckedChanged on the CTC checkbox, Click on
        /// the three buttons and Shown on the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigureOneInstrument));
            this.groupBoxMassSpectrometer = new System.Windows.Forms.GroupBox();
            this.radioButtonDCPolarityNegative = new System.Windows.Forms.RadioButton();
            this.radioButtonDCPolarityPositive = new System.Windows.Forms.RadioButton();
            this.labelDCPolarity = new System.Windows.Forms.Label();
            this.textBoxMSAddress = new System.Windows.Forms.TextBox();
            this.labelMSAddress = new System.Windows.Forms.Label();
            this.comboBoxMSModel = new System.Windows.Forms.ComboBox();
            this.labelMSModel = new System.Windows.Forms.Label();
            this.groupBoxGasChromatograph = new System.Windows.Forms.GroupBox();
            this.labelCTCPort = new System.Windows.Forms.Label();
            this.comboBoxCTCPort = new System.Windows.Forms.ComboBox();
            this.checkBoxCTCSampler = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxGCAddress = new System.Windows.Forms.TextBox();
            this.comboBoxGCModel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxDataAnalysis = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.checkBoxOfflineInstrument = new System.Windows.Forms.CheckBox();
            this.labelInstrumentName = new System.Windows.Forms.Label();
            this.textBoxInstrumentName = new System.Windows.Forms.TextBox();
            this.groupBoxMassSpectrometer.SuspendLayout();
            this.groupBoxGasChromatograph.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMassSpectrometer
            // 
            this.groupBoxMassSpectrometer.Controls.Add(this.radioButtonDCPolarityNegative);
            this.groupBoxMassSpectrometer.Controls.Add(this.radioButtonDCPolarityPositive);
            this.groupBoxMassSpectrometer.Controls.Add(this.labelDCPolarity);
            this.groupBoxMassSpectrometer.Controls.Add(this.textBoxMSAddress);
            this.groupBoxMassSpectrometer.Controls.Add(this.labelMSAddress);
            this.groupBoxMassSpectrometer.Controls.Add(this.comboBoxMSModel);
            this.groupBoxMassSpectrometer.Controls.Add(this.labelMSModel);
            resources.ApplyResources(this.groupBoxMassSpectrometer, "groupBoxMassSpectrometer");
            this.groupBoxMassSpectrometer.Name = "groupBoxMassSpectrometer";
            this.groupBoxMassSpectrometer.TabStop = false;
            // 
            // radioButtonDCPolarityNegative
            // 
            resources.ApplyResources(this.radioButtonDCPolarityNegative, "radioButtonDCPolarityNegative");
            this.radioButtonDCPolarityNegative.Name = "radioButtonDCPolarityNegative";
            this.radioButtonDCPolarityNegative.TabStop = true;
            this.radioButtonDCPolarityNegative.UseVisualStyleBackColor = true;
            // 
            // radioButtonDCPolarityPositive
            // 
            resources.ApplyResources(this.radioButtonDCPolarityPositive, "radioButtonDCPolarityPositive");
            this.radioButtonDCPolarityPositive.Name = "radioButtonDCPolarityPositive";
            this.radioButtonDCPolarityPositive.TabStop = true;
            this.radioButtonDCPolarityPositive.UseVisualStyleBackColor = true;
            // 
            // labelDCPolarity
            // 
            resources.ApplyResources(this.labelDCPolarity, "labelDCPolarity");
            this.labelDCPolarity.Name = "labelDCPolarity";
            // 
            // textBoxMSAddress
            // 
            resources.ApplyResources(this.textBoxMSAddress, "textBoxMSAddress");
            this.textBoxMSAddress.Name = "textBoxMSAddress";
            // 
            // labelMSAddress
            // 
            resources.ApplyResources(this.labelMSAddress, "labelMSAddress");
            this.labelMSAddress.Name = "labelMSAddress";
            // 
            // comboBoxMSModel
            // 
            this.comboBoxMSModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMSModel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMSModel, "comboBoxMSModel");
            this.comboBoxMSModel.Name = "comboBoxMSModel";
            this.comboBoxMSModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxMSModel_SelectedIndexChanged);
            // 
            // labelMSModel
            // 
            resources.ApplyResources(this.labelMSModel, "labelMSModel");
            this.labelMSModel.Name = "labelMSModel";
            // 
            // groupBoxGasChromatograph
            // 
            this.groupBoxGasChromatograph.Controls.Add(this.labelCTCPort);
            this.groupBoxGasChromatograph.Controls.Add(this.comboBoxCTCPort);
            this.groupBoxGasChromatograph.Controls.Add(this.checkBoxCTCSampler);
            this.groupBoxGasChromatograph.Controls.Add(this.label2);
            this.groupBoxGasChromatograph.Controls.Add(this.label1);
            this.groupBoxGasChromatograph.Controls.Add(this.textBoxGCAddress);
            this.groupBoxGasChromatograph.Controls.Add(this.comboBoxGCModel);
            resources.ApplyResources(this.groupBoxGasChromatograph, "groupBoxGasChromatograph");
            this.groupBoxGasChromatograph.Name = "groupBoxGasChromatograph";
            this.groupBoxGasChromatograph.TabStop = false;
            // 
            // labelCTCPort
            // 
            resources.ApplyResources(this.labelCTCPort, "labelCTCPort");
            this.labelCTCPort.Name = "labelCTCPort";
            // 
            // comboBoxCTCPort
            // 
            this.comboBoxCTCPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCTCPort.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCTCPort, "comboBoxCTCPort");
            this.comboBoxCTCPort.Name = "comboBoxCTCPort";
            // 
            // checkBoxCTCSampler
            // 
            resources.ApplyResources(this.checkBoxCTCSampler, "checkBoxCTCSampler");
            this.checkBoxCTCSampler.Name = "checkBoxCTCSampler";
            this.checkBoxCTCSampler.UseVisualStyleBackColor = true;
            this.checkBoxCTCSampler.CheckedChanged += new System.EventHandler(this.checkBoxCTCSampler_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxGCAddress
            // 
            resources.ApplyResources(this.textBoxGCAddress, "textBoxGCAddress");
            this.textBoxGCAddress.Name = "textBoxGCAddress";
            // 
            // comboBoxGCModel
            // 
            this.comboBoxGCModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGCModel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGCModel, "comboBoxGCModel");
            this.comboBoxGCModel.Name = "comboBoxGCModel";
            this.comboBoxGCModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxGCModel_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxDataAnalysis
            // 
            this.comboBoxDataAnalysis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataAnalysis.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDataAnalysis, "comboBoxDataAnalysis");
            this.comboBoxDataAnalysis.Name = "comboBoxDataAnalysis";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelSerialNumber
            // 
            resources.ApplyResources(this.labelSerialNumber, "labelSerialNumber");
            this.labelSerialNumber.Name = "labelSerialNumber";
            // 
            // textBoxSerialNumber
            // 
            resources.ApplyResources(this.textBoxSerialNumber, "textBoxSerialNumber");
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            // 
            // checkBoxOfflineInstrument
            // 
            resources.ApplyResources(this.checkBoxOfflineInstrument, "checkBoxOfflineInstrument");
            this.checkBoxOfflineInstrument.Name = "checkBoxOfflineInstrument";
            this.checkBoxOfflineInstrument.UseVisualStyleBackColor = true;
            // 
            // labelInstrumentName
            // 
            resources.ApplyResources(this.labelInstrumentName, "labelInstrumentName");
            this.labelInstrumentName.Name = "labelInstrumentName";
            // 
            // textBoxInstrumentName
            // 
            resources.ApplyResources(this.textBoxInstrumentName, "textBoxInstrumentName");
            this.textBoxInstrumentName.Name = "textBoxInstrumentName";
            // 
            // FormConfigureOneInstrument
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxInstrumentName);
            this.Controls.Add(this.labelInstrumentName);
            this.Controls.Add(this.checkBoxOfflineInstrument);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxDataAnalysis);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBoxGasChromatograph);
            this.Controls.Add(this.groupBoxMassSpectrometer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormConfigureOneInstrument";
            this.Shown += new System.EventHandler(this.onLoadShown);
            this.groupBoxMassSpectrometer.ResumeLayout(false);
            this.groupBoxMassSpectrometer.PerformLayout();
            this.groupBoxGasChromatograph.ResumeLayout(false);
            this.groupBoxGasChromatograph.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormConfigureOneInstrument(int iInstrumentConfiguration1Based, string strHelpFileName, string[] strUsedInstrumentNames)
        {
            InitializeComponent();

            m_strUsedInstrumentNames = strUsedInstrumentNames;
            m_strHelpFileName = strHelpFileName;

            string strExecutingAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string strExecutingAssemblyDirectory = Path.GetDirectoryName(strExecutingAssemblyPath);
            // The ctc.ini path is built from the parent of the executable's directory, e.g.
            // <root>\bin\app.exe leads to <root>\mssetup\ini\ctc.ini.
            string strCTCDriverFolder = Directory.GetParent(strExecutingAssemblyDirectory).ToString();
            strCTCDriverFolder = Path.Combine(strCTCDriverFolder, "mssetup", "ini", "ctc.ini");
            if (File.Exists(strCTCDriverFolder))
            {
                m_bCTCDriverFolderPresent = true;
            }
            if (!m_bCTCDriverFolderPresent)
            {
                checkBoxCTCSampler.Enabled = false;
            }

            m_iInstrumentConfiguration1Based = iInstrumentConfiguration1Based;

            // The "none" entry sits at index 0, so the handlers reset the port with SelectedIndex
            // = 0.
            comboBoxCTCPort.Items.Insert(0, Resources.IDS_ANGLEBRACKET_NONE);
            comboBoxCTCPort.Items.Add(Resources.IDS_COM1);
            comboBoxCTCPort.Items.Add(Resources.IDS_COM2);
            comboBoxCTCPort.Items.Add(Resources.IDS_COM3);

            comboBoxDataAnalysis.Items.Add(Resources.IDS_ENH_DISPLAY);
            // The extra data analysis entries are added only when the thread's current culture
            // name is exactly en-US; any other culture gets only the first entry.
            CultureInfo uiCulture = Thread.CurrentThread.CurrentCulture;
            if (0 == uiCulture.Name.CompareTo("en-US"))
            {
                comboBoxDataAnalysis.Items.Add(Resources.IDS_EQ_DISPLAY);
                comboBoxDataAnalysis.Items.Add(Resources.IDS_RFG_DISPLAY);
                comboBoxDataAnalysis.Items.Add(Resources.IDS_DRUGDA_DISPLAY);
            }

            // Index 0 is "none" here and in the GC list, which the model change handlers treat as
            // no instrument.
            comboBoxMSModel.Items.Add(Resources.IDS_NONE);
            comboBoxMSModel.Items.Add(Resources.IDS_MS_5975);
            comboBoxMSModel.Items.Add(Resources.IDS_MS_5973N);

            comboBoxGCModel.Items.Add(Resources.IDS_NONE);
            comboBoxGCModel.Items.Add(Resources.IDS_INLET_7890);
            comboBoxGCModel.Items.Add(Resources.IDS_INLET_6890);
            comboBoxGCModel.Items.Add(Resources.IDS_INLET_6850);
            // This last entry has index 4, which comboBoxGCModel_SelectedIndexChanged treats as
            // having no CTC sampler.
            comboBoxGCModel.Items.Add(Resources.IDS_INLET_OTHER);

            textBoxInstrumentName.MaxLength = 150;

            CenterToParent();
        }

        public string MSAddress
        {
            get { return this.textBoxMSAddress.Text; }
            set { this.textBoxMSAddress.Text = value; }
        }

        public string GCAddress
        {
            get { return this.textBoxGCAddress.Text; }
            set { this.textBoxGCAddress.Text = value; }
        }

        /// <summary>
        /// MSIncluded and buttonOK_Click compare this text with IDS_NONE to decide whether a mass
        /// spectrometer is configured.
        /// </summary>
        public string MSModel
        {
            get { return this.comboBoxMSModel.Text; }
            set { this.comboBoxMSModel.Text = value; }
        }

        public string GCModel
        {
            get { return this.comboBoxGCModel.Text; }
            set { this.comboBoxGCModel.Text = value; }
        }

        public string DataAnalysis
        {
            get { return this.comboBoxDataAnalysis.Text; }
            set { this.comboBoxDataAnalysis.Text = value; }
        }

        /// <summary>
        /// onLoadShown reads this value to set the CTC checkbox when the dialog first appears.
        /// </summary>
        public string CTCPortName
        {
            get { return this.comboBoxCTCPort.Text; }
            set { this.comboBoxCTCPort.Text = value; }
        }

        public string SerialNumber
        {
            get { return this.textBoxSerialNumber.Text; }
            set { this.textBoxSerialNumber.Text = value; }
        }

        public string InstrumentName
        {
            get { return this.textBoxInstrumentName.Text; }
            set { this.textBoxInstrumentName.Text = value; }
        }

        public bool Offline
        {
            get { return this.checkBoxOfflineInstrument.Checked; }
            set { this.checkBoxOfflineInstrument.Checked = value; }
        }

        /// <summary>
        /// True means the positive button is checked; setting false only unchecks it, so
        /// onLoadShown checks the negative button explicitly.
        /// </summary>
        public bool DCPolarity
        {
            get { return this.radioButtonDCPolarityPositive.Checked; }
            set { this.radioButtonDCPolarityPositive.Checked = value; }
        }
        public int InstrumentNumberEdited
        {
            get { return m_iInstrumentConfiguration1Based; }
        }

        /// <summary>
        /// Check whether a string is a valid dotted IPv4 address.
        /// </summary>
        /// <param name="strIPAddress">a string formed by four components separated by periods.</param>
        /// <param name="address">the parsed address, or null if not valid.</param>
        /// <returns>"False" if not a valid IP address. "True" if success.</returns> 
        private bool ValidateIPAddress(string strIPAddress, out IPAddress address)
        {
            char[] delimiters = {'.'};
            // At most four parts are produced, so "1.2.3.4.5" gives a last part of "4.5", which
            // then fails Byte.Parse with a FormatException.
            string[] components = strIPAddress.Split(delimiters, 4);
            address = null;

            // Quick front check
            if (4 != components.Length)
            {
                // Fewer than four parts, e.g. "10.0.1", is rejected before any parsing.
                return false;
            }

            // Check possible unnecessary leading zeros
            for (int j = 0; j < components.Length; j++)
            {
                // Rejects octets such as "010" while still accepting a plain "0".
                if (FoundUnnecessaryLeadingZeroes(components[j]))
                {
                    return false;
                }
            }

            byte[] bytes = new byte[4];
            try
            {
                // Values above 255, e.g. "256", raise OverflowException; empty or non-numeric
                // parts raise FormatException; both end in false.
                bytes[0] = System.Byte.Parse(components[0]);
                bytes[1] = System.Byte.Parse(components[1]);
                bytes[2] = System.Byte.Parse(components[2]);
                bytes[3] = System.Byte.Parse(components[3]);
            }
            catch (System.FormatException)
            {
                return false;
            }
            catch (System.OverflowException)
            {
                return false;
            }

            address = new IPAddress(bytes);

            return true;
        }

        private bool FoundUnnecessaryLeadingZeroes(string strIPAddressComponent)
        {
            // A lone "0" and an empty string both return false; an empty part is left for
            // Byte.Parse to reject.
            if ((strIPAddressComponent.Length > 1) && (strIPAddressComponent.StartsWith("0")))
            {
                return true;
            }
 
            return false;
        }

        /// <summary>
        /// Each check that fails returns with the dialog still open; only when all pass is
        /// DialogResult set to OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Starting from IPAddress.None gives both addresses a value when validation is skipped
            // for a "none" model.
            IPAddress ipaMSAddress = IPAddress.None;
            IPAddress ipaGCAddress = IPAddress.None;

            if (textBoxInstrumentName.Text == string.Empty)
            {
                MessageBox.Show(Properties.Resources.ERR_NULL_INSTRUMENT_NAME);
                textBoxInstrumentName.Focus();
                return;
            }

            // The message reports the name and its first character that is invalid in a file name.
            int iIndex = textBoxInstrumentName.Text.IndexOfAny(Path.GetInvalidFileNameChars());
            if (-1 != iIndex)
            {
                string strMessage = string.Format(Resources.ERR_ILLEGAL_INSTRUMENT_NAME, textBoxInstrumentName.Text, textBoxInstrumentName.Text[iIndex]);
                MessageBox.Show(strMessage);
                textBoxInstrumentName.Focus();
                return;
            }

            // now check the name against what is in use
            int iNameIndex = NameAlreadyUsed(textBoxInstrumentName.Text);
            // Example: editing slot 2 with used names {"X", "a"} and name "A" returns 2, equal to
            // the slot, so the instrument keeps its own name.
            if (iNameIndex > 0 && iNameIndex != m_iInstrumentConfiguration1Based)
            {
                string strMessage = string.Format(Resources.ERR_NAME_IN_USE, textBoxInstrumentName.Text);
                    MessageBox.Show(strMessage);
                    textBoxInstrumentName.Focus();
                    return;
            }

            // A checked sampler with the port still on "none" is rejected.
            if (checkBoxCTCSampler.Checked && 0 == comboBoxCTCPort.Text.CompareTo(Resources.IDS_ANGLEBRACKET_NONE))
            {
                MessageBox.Show(Resources.IDS_SELECT_CTC_PORT);
                comboBoxCTCPort.Focus();
                return;
            }

            bool bNoMassSpecSelected = (0 == comboBoxMSModel.Text.CompareTo(Resources.IDS_NONE));
            // With no mass spectrometer selected the address is not validated and ipaMSAddress
            // stays None.
            if (false == bNoMassSpecSelected && false == ValidateIPAddress(textBoxMSAddress.Text, out ipaMSAddress))
            {
                MessageBox.Show(Resources.ERR_MS_IP_ADDRESS);
                textBoxMSAddress.Focus();
                return;
            }

            bool bNoGCSelected = (0 == comboBoxGCModel.Text.CompareTo(Resources.IDS_NONE));
            if (false == bNoGCSelected && false == ValidateIPAddress(textBoxGCAddress.Text, out ipaGCAddress))
            {
                MessageBox.Show(Resources.ERR_GC_IP_ADDRESS);
                textBoxGCAddress.Focus();
                return;
            }

            if (!bNoMassSpecSelected && !bNoGCSelected && ipaMSAddress.Equals(ipaGCAddress))
            {
                MessageBox.Show(Resources.ERR_SAME_IP_ADDRESS);
                textBoxMSAddress.Focus();
                return;
            }

            // A configuration needs at least one of the two instruments; this is checked only
            // after both address checks.
            if (bNoGCSelected && bNoMassSpecSelected)
            {
                MessageBox.Show(Resources.ERR_SELECT_MS_OR_GC);
                comboBoxMSModel.Focus();
                return;
            }

            // assure that the serial number has all characters legal for a file name
            if (false == IsAlphaNumeric(textBoxSerialNumber.Text))
            {
                // An empty serial number passes, because IsAlphaNumeric finds no disallowed
                // character.
                MessageBox.Show(Resources.ERR_ILLEGAL_SERIAL_NUMBER);
                textBoxSerialNumber.Focus();
                return;
            }

            // assure that data analysis modes that require a Mass Spectrometer have not been selected
            if (bNoMassSpecSelected && ((comboBoxDataAnalysis.Text.CompareTo(Resources.IDS_DRUGDA_DISPLAY) == 0)
                || (comboBoxDataAnalysis.Text.CompareTo(Resources.IDS_RFG_DISPLAY) == 0)))
            {
                // These two modes exist only in the en-US list, so this case can arise only under
                // that culture.
                MessageBox.Show(Resources.ERR_ILLEGAL_GC_ONLY_DA);
                comboBoxDataAnalysis.Focus();
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Determine if any other instrument has already used this name
        /// </summary>
        /// <param name="strName"></param>
        /// <returns>The 1-based index of the instrument using the name, or 0 if the name is unused.</returns>
        private Int32 NameAlreadyUsed(string strName)
        {
            // Comparison ignores case, and the first match wins when a name appears more than
            // once.
            for (Int32 i = 0; i < m_strUsedInstrumentNames.Length; i++)
            {
                if (string.Compare(strName, m_strUsedInstrumentNames[i], true) == 0)
                {
                    return i + 1;
                }
            }

            return 0;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file at a fixed topic id, passed as a string as HelpNavigator.TopicId
            // expects.
            Help.ShowHelp(this, m_strHelpFileName, HelpNavigator.TopicId, 5925.ToString());
        }

        private void checkBoxCTCSampler_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCTCSampler.Checked)
            {
                comboBoxCTCPort.Enabled = true;
            }
            else
            {
                // Resets the port to "none" before disabling, so a hidden port choice cannot
                // survive into the saved settings.
                comboBoxCTCPort.SelectedIndex = 0;
                comboBoxCTCPort.Enabled = false;
            }
        }

        private void comboBoxMSModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == this.comboBoxMSModel.SelectedIndex)
            {
                // Only the "none" entry clears the address; switching between real models keeps
                // what was typed.
                textBoxMSAddress.Clear();
            }
        }


        private void comboBoxGCModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any GC change resets the sampler to unchecked with no port, so a new model starts
            // without a CTC setting.
            checkBoxCTCSampler.Checked = false;
            comboBoxCTCPort.SelectedIndex = 0;
            comboBoxCTCPort.Enabled = false;

            if (m_bCTCDriverFolderPresent)
            {
                // the inlet selected is one which should have autosampler tray ability
                if (0 == comboBoxGCModel.SelectedIndex || 4 == comboBoxGCModel.SelectedIndex)
                {
                    checkBoxCTCSampler.Enabled = false;
                }
                else
                {
                    checkBoxCTCSampler.Enabled = true;
                }
            }
            if (0 == this.comboBoxGCModel.SelectedIndex)
            {
                textBoxGCAddress.Clear();
            }
        }

        /// <summary>
        /// Runs when the form is shown, after the caller has preset the properties, and derives the
        /// checkbox state from the preset port text.
        /// </summary>
        private void onLoadShown(object sender, EventArgs e)
        {
            if (0 == Resources.IDS_ANGLEBRACKET_NONE.CompareTo(this.CTCPortName))
            {
                this.checkBoxCTCSampler.Checked = false;
                this.comboBoxCTCPort.SelectedIndex = 0;
                this.comboBoxCTCPort.Enabled = false;
            }
            else
            {
                // Checking the box raises CheckedChanged, which enables the port list.
                this.checkBoxCTCSampler.Checked = true;
            }

            // When false no polarity button is checked yet, so the negative one is selected here.
            if (this.DCPolarity)
            {
                this.radioButtonDCPolarityPositive.Checked = true;
            }
            else
            {
                this.radioButtonDCPolarityNegative.Checked = true;
            }
        }

        /// <summary>
        /// True unless the selected model text equals the "none" entry.
        /// </summary>
        public bool MSIncluded()
        {
            string strMSModel = this.MSModel;
            return (0 != strMSModel.CompareTo(Resources.IDS_NONE));
        }

        public bool GCIncluded()
        {
            string strGCModel = this.GCModel;
            return (0 != strGCModel.CompareTo(Resources.IDS_NONE));
        }

        /// <summary>
        /// Returns true when no character falls outside ASCII letters and digits: "AB12" passes,
        /// "AB-12" fails at '-', and an empty string passes.
        /// </summary>
        public static bool IsAlphaNumeric(string strToCheck)
        {
            System.Text.RegularExpressions.Regex objAlphaNumericPattern = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
            return !objAlphaNumericPattern.IsMatch(strToCheck);
        }
    }
}
