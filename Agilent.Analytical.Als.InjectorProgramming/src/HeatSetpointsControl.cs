/*
 * Edits a HeatCommand's temperature and heating time through a WinForms control, where radio
 * buttons choose between special values and a number typed in a box. InitializeFromConfig copies
 * the command into the controls and sets bInit so the CheckedChanged handlers do not write back
 * while it does so. After that, radio changes go through HandleTempChange and HandleTimeChange,
 * and box edits go through the Validated handlers. Each of these writes straight into the shared
 * m_heatCommand. A caller assigns SamplerCommand before calling InitializeFromConfig, because the
 * controls are filled only there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Edits one HeatCommand in place. Radio buttons pick a special value or a number, and
    /// qtyProvider range-checks the numbers (temperature 0 to 80, time 0 to 3600).
    /// </summary>
    public class HeatSetpointsControl : UserControl, ISamplerCommandEditor
    {

        public HeatSetpointsControl()
        {
            InitializeComponent();
            qtyProvider.StartupBinding();
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
            // A default command keeps m_heatCommand non-null until a caller assigns one.
            SamplerCommand = new HeatCommand();
        }
        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only the provider's range checks decide validity here; the inherited child validation is
        /// not run.
        /// </summary>
        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK();
        }

        #region ISamplerCommandEditor Members

        
        
        [CLSCompliant(false)]
        public ISamplerCommand SamplerCommand
        {
            get
            {
                // Returns the same object the handlers write into, so the caller sees edits
                // without a separate save step.
                return m_heatCommand;
            }
            set
            {
                // Values that are not a HeatCommand, including null, are ignored and the previous
                // command stays.
                if (value as HeatCommand != null)
                    m_heatCommand = value as HeatCommand;
            }
        }

        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig 
        {
            get 
            {
                return this.m_alsConfig;
            }
            set 
            { 
                this.m_alsConfig = value;
            }
        }

        /// <summary>
        /// Temperature is a string: "-1" means no change, "OFF" means off, and anything else must
        /// parse as an invariant-culture integer or int.Parse throws. HeatingTime -1 means don't
        /// wait.
        /// </summary>
        public void InitializeFromConfig()
        {
            // This runs before the SetRawValue calls below, so the time box shows its number in
            // seconds.
            this.qtyProvider.SetDisplayUnits(this.txtHeatTime, GC7890.u18N.second);
            // Setting Checked below raises CheckedChanged. bInit stops the handlers from copying
            // the boxes' stale contents into the command before the boxes are filled.
            bInit = true;
            if (m_heatCommand.Temperature == "-1")
            {
                this.radioTempNoChange.Checked = true;
                // A disabled box still holds an in-range default (60 here, 30 for time), so
                // choosing the value option later starts from a valid number.
                this.qtyProvider.SetRawValue(this.txtTemp, 60);
                this.txtTemp.Enabled = false;
            }
            else if (m_heatCommand.Temperature == "OFF")
            {
                this.radioTempOff.Checked = true;
                this.qtyProvider.SetRawValue(this.txtTemp, 60);
                this.txtTemp.Enabled = false;
            }
            else
            {
                this.radioTemp.Checked = true;
                // For example, Temperature "45" puts 45 in the box with radioTemp checked, and a
                // value like "45.5" or "" makes int.Parse throw.
                this.qtyProvider.SetRawValue(this.txtTemp, int.Parse(m_heatCommand.Temperature, CultureInfo.InvariantCulture));
            }

            if (m_heatCommand.HeatingTime == -1)
            {
                this.radioTimeNoWait.Checked = true;
                qtyProvider.SetRawValue(txtHeatTime, 30);
                txtHeatTime.Enabled = false;
            }
            else
            {
                this.radioTime.Checked = true;
                qtyProvider.SetRawValue(txtHeatTime, m_heatCommand.HeatingTime);
            }
            // The command still holds what it came in with, because the defaults of 60 and 30
            // reach it only when the user picks the number option.
            bInit = false;

        }

        /// <summary>
        /// Switching radios raises CheckedChanged on both buttons. Each call reads the current
        /// state, so the second call only repeats the first.
        /// </summary>
        private void HandleTimeChange()
        {
            if (bInit == true)
                return;
            
            if (radioTimeNoWait.Checked == true)
            {
                m_heatCommand.HeatingTime = -1;
                this.txtHeatTime.Enabled = false;
                return;
            }
            // Picking the number option copies whatever the box holds, such as the default 30 set
            // when the command had -1. The int cast drops any fraction, so 12.7 becomes 12.
            m_heatCommand.HeatingTime = (int)qtyProvider.GetRawValue(this.txtHeatTime);
            this.txtHeatTime.Enabled = true;
            return;
        }
        private void HandleTempChange()
        {
            if (bInit == true)
                return;
            if (radioTempNoChange.Checked == true)
            {
                m_heatCommand.Temperature = "-1";
                this.txtTemp.Enabled = false;
                return;
            }
            
            else if (radioTempOff.Checked == true)
            {
                // This must match the exact "OFF" comparison in InitializeFromConfig, or a reload
                // would fall through to int.Parse and throw.
                m_heatCommand.Temperature = "OFF";
                this.txtTemp.Enabled = false;
                return;
            }

            // Written in invariant culture so InitializeFromConfig can parse it back.
            m_heatCommand.Temperature = ((int)qtyProvider.GetRawValue(this.txtTemp)).ToString(CultureInfo.InvariantCulture);
            this.txtTemp.Enabled = true;
        }

        private void txtHeatTime_Validated(object sender, EventArgs e)
        {
            // Typing a new number reaches the command here when the box loses focus. The radio
            // handlers cover a switch of options with no edit.
            m_heatCommand.HeatingTime = (int)qtyProvider.GetRawValue(this.txtHeatTime);
        }

        private void txtTemp_Validated(object sender, EventArgs e)
        {
            // A value of 37.5 in the box is stored as "37", which InitializeFromConfig can parse
            // back.
            m_heatCommand.Temperature = ((int)qtyProvider.GetRawValue(txtTemp)).ToString(CultureInfo.InvariantCulture);
        }

        private void radioTimeNoWait_CheckedChanged(object sender, EventArgs e)
        {
            HandleTimeChange();
        }

        private void radioTime_CheckedChanged(object sender, EventArgs e)
        {
            HandleTimeChange();
        }

        /// <summary>
        /// All three temperature radios share HandleTempChange, where the order of checks gives
        /// NoChange precedence over Off, and Off over the number.
        /// </summary>
        private void radioTempNoChange_CheckedChanged(object sender, EventArgs e)
        {
            HandleTempChange();
        }

        private void radioTempOff_CheckedChanged(object sender, EventArgs e)
        {
            HandleTempChange();
        }

        private void radioTemp_CheckedChanged(object sender, EventArgs e)
        {
            HandleTempChange();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the provider's unit types and ranges on the two boxes, hooks the radio and
        /// Validated handlers, and loads text and layout from resources. Each group box makes its
        /// radios exclude one another.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatSetpointsControl));
            this.radioTempOff = new System.Windows.Forms.RadioButton();
            this.radioTempNoChange = new System.Windows.Forms.RadioButton();
            this.radioTemp = new System.Windows.Forms.RadioButton();
            this.radioTimeNoWait = new System.Windows.Forms.RadioButton();
            this.radioTime = new System.Windows.Forms.RadioButton();
            this.txtTemp = new System.Windows.Forms.TextBox();
            this.txtHeatTime = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioTempOff
            // 
            resources.ApplyResources(this.radioTempOff, "radioTempOff");
            this.radioTempOff.Name = "radioTempOff";
            this.radioTempOff.TabStop = true;
            this.radioTempOff.UseVisualStyleBackColor = true;
            this.radioTempOff.CheckedChanged += new System.EventHandler(this.radioTempOff_CheckedChanged);
            // 
            // radioTempNoChange
            // 
            resources.ApplyResources(this.radioTempNoChange, "radioTempNoChange");
            this.radioTempNoChange.Name = "radioTempNoChange";
            this.radioTempNoChange.TabStop = true;
            this.radioTempNoChange.UseVisualStyleBackColor = true;
            this.radioTempNoChange.CheckedChanged += new System.EventHandler(this.radioTempNoChange_CheckedChanged);
            // 
            // radioTemp
            // 
            resources.ApplyResources(this.radioTemp, "radioTemp");
            this.radioTemp.Name = "radioTemp";
            this.radioTemp.TabStop = true;
            this.radioTemp.UseVisualStyleBackColor = true;
            this.radioTemp.CheckedChanged += new System.EventHandler(this.radioTemp_CheckedChanged);
            // 
            // radioTimeNoWait
            // 
            resources.ApplyResources(this.radioTimeNoWait, "radioTimeNoWait");
            this.radioTimeNoWait.Name = "radioTimeNoWait";
            this.radioTimeNoWait.TabStop = true;
            this.radioTimeNoWait.UseVisualStyleBackColor = true;
            this.radioTimeNoWait.CheckedChanged += new System.EventHandler(this.radioTimeNoWait_CheckedChanged);
            // 
            // radioTime
            // 
            resources.ApplyResources(this.radioTime, "radioTime");
            this.radioTime.Name = "radioTime";
            this.radioTime.TabStop = true;
            this.radioTime.UseVisualStyleBackColor = true;
            this.radioTime.CheckedChanged += new System.EventHandler(this.radioTime_CheckedChanged);
            // 
            // txtTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.txtTemp, "txtTemp");
            this.qtyProvider.SetMaximumValue(this.txtTemp, 80D);
            this.qtyProvider.SetMinimumValue(this.txtTemp, 0D);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Validated += new System.EventHandler(this.txtTemp_Validated);
            // 
            // txtHeatTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtHeatTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtHeatTime, "txtHeatTime");
            this.qtyProvider.SetMaximumValue(this.txtHeatTime, 3600D);
            this.qtyProvider.SetMinimumValue(this.txtHeatTime, 0D);
            this.txtHeatTime.Name = "txtHeatTime";
            this.txtHeatTime.Validated += new System.EventHandler(this.txtHeatTime_Validated);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // grpTime
            // 
            this.grpTime.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.grpTime, "grpTime");
            this.grpTime.Controls.Add(this.txtHeatTime);
            this.grpTime.Controls.Add(this.radioTime);
            this.grpTime.Controls.Add(this.radioTimeNoWait);
            this.grpTime.Name = "grpTime";
            this.grpTime.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioTemp);
            this.groupBox1.Controls.Add(this.radioTempOff);
            this.groupBox1.Controls.Add(this.txtTemp);
            this.groupBox1.Controls.Add(this.radioTempNoChange);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // HeatSetpointsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpTime);
            this.Name = "HeatSetpointsControl";
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Vars

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtHeatTime;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.RadioButton radioTempOff;
        private System.Windows.Forms.RadioButton radioTempNoChange;
        private System.Windows.Forms.RadioButton radioTemp;
        private System.Windows.Forms.TextBox txtTemp;
        private System.Windows.Forms.RadioButton radioTimeNoWait;
        private System.Windows.Forms.RadioButton radioTime;
        private System.Windows.Forms.GroupBox grpTime;
        private GroupBox groupBox1;

        #endregion

        /// <summary>
        /// The command being edited. It is replaced only through SamplerCommand and changed in
        /// place by the handlers.
        /// </summary>
        private HeatCommand m_heatCommand = null;
        private AlsSamplePrepConfig m_alsConfig = null;

        /// <summary>
        /// True only while InitializeFromConfig sets the radios and boxes.
        /// </summary>
        private bool bInit = false;
    }
    

}
