/*
 * Hosts the cryogenic-cooling settings for one heater position, copying them between the on-screen
 * controls and a CryoControl setpoint object. The constructor marks the optional fields, binds
 * validation, and then starts hidden and disabled. Callers set CryoType to show or hide the
 * control and caption it. They call EnableAuxThermalFields to reveal the position-specific fields
 * and the Set…Limits methods to narrow the ranges. Values then move through the Setpoints
 * property. The group box's Enabled flag is the shared switch: while it is false, both reading and
 * writing setpoints do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel
{
	/// <summary>
	/// Summary description for ctlCryoParameters.
	/// </summary>
	public class ctlCryoParameters : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;

        private GroupBox grpCryo;
        private CheckBox chkQuickCoolOn;
        private CheckBox chkFaultDetectionOn;
        private Label lblUseTemperature;
        private CheckBox chkCryoOn;
        private TextBox txtUseTemperature;
        private Panel pnlTimeout;
        private CheckBox chkTimeoutOn;
        private TextBox txtTimeout;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;

        private FlowLayoutPanel lopCryo;
        private Label lblColdTrapTemperature;
        private TextBox txtColdTrapTemperature;
        private CheckBox chkSaver;
        private Panel pnlHoldTime;
        private CheckBox chkHoldTime;
        private TextBox txtHoldTime;

		public ctlCryoParameters()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Declare TextBoxes to be optional fields.
            qtyProvider.SetAllowEmpty(txtTimeout, true);
            // Leaving the timeout and use-temperature boxes empty is allowed. With an empty
            // prompt, a blank box stays blank.
            qtyProvider.SetAllowEmpty(txtUseTemperature, true);
            qtyProvider.SetEmptyPrompt(txtTimeout, String.Empty);
            qtyProvider.SetEmptyPrompt(txtUseTemperature, String.Empty);

            // Bind UI items to Helper object validation.
            qtyProvider.StartupBinding();

            // Done after StartupBinding so the check boxes are wired to a bound form.
            Utility.DisableCheckBoxSiblings(chkCryoOn);
            Utility.DisableCheckBoxSiblings(chkTimeoutOn);
            Utility.DisableCheckBoxSiblings(chkHoldTime);

            // The designer caption is saved in Tag before any CryoType assignment, because
            // CryoType rebuilds Text from Tag each time. Without this, the cast there would yield
            // null.
            grpCryo.Tag = grpCryo.Text;
            grpCryo.Enabled = false;
            chkCryoOn.Checked = false;
            // Starts with the enum's zero value. This hides the hold-time and cold-trap fields
            // unless that value is one of the two aux positions.
            this.ShowThermalFields(default(PositionID));
        }

        public void SetQuickCool(String text)
        {
            // A null or empty caption hides the quick-cool box instead of showing a blank one.
            if (String.IsNullOrEmpty(text))
                chkQuickCoolOn.Visible = false;
            else
            {
                chkQuickCoolOn.Visible = true;
                chkQuickCoolOn.Text = text;
            }
            ResizeMe();
        }
        public void ResizeMe()
        {
            // Height is reset to 300 first, so the measurement starts from a fixed size. The gap
            // between lopCryo's height and the bottom of the last check box is then removed,
            // keeping a 20-pixel margin. For example, lopCryo 260 high with the box ending at 180
            // gives 300 − 80 + 20 = 240.
            this.Height = 300;
            int newHeight = lopCryo.Height - chkFaultDetectionOn.Bottom;
            this.Height = this.Height - newHeight + 20;
        }
        public CryoTypeID CryoType
        {
            set
            {
                grpCryo.Enabled = (value != CryoTypeID.None) && (value != CryoTypeID.Unknown);
                // The saved caption is restored first so the type suffix does not pile up over
                // repeated sets. With format "{1} ({0})", the caption comes first and the display
                // name of the type follows in parentheses.
                grpCryo.Text = (string)(grpCryo.Tag);
                if (grpCryo.Enabled)
                {
                    grpCryo.Text = String.Format("{1} ({0})", new i18NEnum<CryoTypeID>().Display(value), grpCryo.Text);
                    this.Visible = true;
                }
                else
                    this.Visible = false;
            }
        }
        public void EnableAuxThermalFields(PositionID heaterId)
        {
            SetQuickCool(i18N.CryoFastCooldown);
            // ShowThermalFields below sets chkSaver.Visible again from heaterId. The final
            // visibility therefore depends only on the position.
            this.chkSaver.Visible = true;
            ShowThermalFields(heaterId);
        }
        private void ShowThermalFields(PositionID heaterId)
        {
            // Hold time applies only to Injector1Aux2. Cold-trap temperature and the saver option
            // apply to both Injector1Aux and Injector1Aux2.
            bool isInletAux2 = heaterId == PositionID.Injector1Aux2;
            this.pnlHoldTime.Visible = isInletAux2;
            this.pnlHoldTime.Enabled = isInletAux2;

            isInletAux2 = isInletAux2 || heaterId == PositionID.Injector1Aux;

            this.chkSaver.Visible = isInletAux2;
            this.lblColdTrapTemperature.Visible = isInletAux2;
            this.txtColdTrapTemperature.Visible = isInletAux2;
            this.txtColdTrapTemperature.Enabled = isInletAux2;

            ResizeMe();
        }

        public void SetColdTrapLimits(double minimum, double maximum)
        {
            // Replaces the designer range (0 to 400 for temperatures, 0 to 999.99 for times). The
            // three methods below do the same for their own boxes.
            this.qtyProvider.SetRange(txtColdTrapTemperature, minimum, maximum);
        }
        public void SetUseTempLimits(double minimum, double maximum)
        {
            this.qtyProvider.SetRange(txtUseTemperature, minimum, maximum);
        }
        public void SetTimeoutLimits(double minimum, double maximum)
        {
            this.qtyProvider.SetRange(txtTimeout, minimum, maximum);
        }
        public void SetHoldTimeLimits(double minimum, double maximum)
        {
            this.qtyProvider.SetRange(txtHoldTime, minimum, maximum);
        }
        public void GetSetpoints(CryoControl setpts)
        {
            // A disabled group leaves setpts untouched, so the caller keeps whatever values it
            // already held.
            if (!grpCryo.Enabled)
                return;

            setpts.UseCryo = chkCryoOn.Checked ? OnOffState.On : OnOffState.Off;
            setpts.QuickCool = chkQuickCoolOn.Checked ? OnOffState.On : OnOffState.Off;

            setpts.UseTemp = qtyProvider.GetRawValue(txtUseTemperature);
            setpts.TimeoutDetection = chkTimeoutOn.Checked ? OnOffState.On : OnOffState.Off;
            setpts.Timeout = qtyProvider.GetRawValue(txtTimeout);
            setpts.FaultDetection = chkFaultDetectionOn.Checked ? OnOffState.On : OnOffState.Off;
            // ColdTrapTempSpecified is only ever set to true here. For other positions, the
            // caller's existing flag is kept.
            if (this.txtColdTrapTemperature.Enabled)
            {
                setpts.ColdTrapTemp = qtyProvider.GetRawValue(txtColdTrapTemperature);
                setpts.ColdTrapTempSpecified = true;
            }
            if (this.pnlHoldTime.Enabled)
            {
                if (chkHoldTime.Checked)
                {
                    setpts.HoldTime = qtyProvider.GetRawValue(txtHoldTime);
                    setpts.HoldTimeSpecified = true;
                }
                else
                    setpts.HoldTimeSpecified = false;
            }
        }
        
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public CryoControl Setpoints
        {
            get
            {
                // A fresh object on each read. When the group is disabled, it comes back with its
                // default values.
                CryoControl setpts = new CryoControl();
                GetSetpoints(setpts);
                return setpts;
            }

            set
            {
                // Writes are ignored while the group is disabled, so CryoType must be set before
                // Setpoints.
                if (grpCryo.Enabled)
                {
                    if (value.ColdTrapTempSpecified)
                        qtyProvider.SetRawValue(txtColdTrapTemperature, value.ColdTrapTemp);

                    // Hold time counts as in use exactly when the incoming value is specified.
                    // When it is not, the text box keeps its old contents.
                    chkHoldTime.Checked = value.HoldTimeSpecified;
                    if (value.HoldTimeSpecified)
                        qtyProvider.SetRawValue(txtHoldTime, value.HoldTime);

                    chkQuickCoolOn.Checked = value.QuickCool == OnOffState.On;

                    qtyProvider.SetRawValue(txtUseTemperature, value.UseTemp);

                    chkTimeoutOn.Checked = value.TimeoutDetection == OnOffState.On;
                    qtyProvider.SetRawValue(txtTimeout, value.Timeout);

                    chkFaultDetectionOn.Checked = value.FaultDetection == OnOffState.On;
                    
                    // Checked raises CheckedChanged only when the value changes. Setting true
                    // first guarantees that a change to false fires the handlers, even if the box
                    // was already unchecked.
                    chkCryoOn.Checked = true; chkCryoOn.Checked = value.UseCryo == OnOffState.On; // force timeout enabled
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components also owns qtyProvider, so this disposes the provider too.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCryoParameters));
            this.grpCryo = new System.Windows.Forms.GroupBox();
            this.lopCryo = new System.Windows.Forms.FlowLayoutPanel();
            this.chkCryoOn = new System.Windows.Forms.CheckBox();
            this.lblColdTrapTemperature = new System.Windows.Forms.Label();
            this.txtColdTrapTemperature = new System.Windows.Forms.TextBox();
            this.pnlHoldTime = new System.Windows.Forms.Panel();
            this.chkHoldTime = new System.Windows.Forms.CheckBox();
            this.txtHoldTime = new System.Windows.Forms.TextBox();
            this.chkSaver = new System.Windows.Forms.CheckBox();
            this.chkQuickCoolOn = new System.Windows.Forms.CheckBox();
            this.lblUseTemperature = new System.Windows.Forms.Label();
            this.txtUseTemperature = new System.Windows.Forms.TextBox();
            this.pnlTimeout = new System.Windows.Forms.Panel();
            this.chkTimeoutOn = new System.Windows.Forms.CheckBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.chkFaultDetectionOn = new System.Windows.Forms.CheckBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.grpCryo.SuspendLayout();
            this.lopCryo.SuspendLayout();
            this.pnlHoldTime.SuspendLayout();
            this.pnlTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCryo
            // 
            resources.ApplyResources(this.grpCryo, "grpCryo");
            this.grpCryo.Controls.Add(this.lopCryo);
            this.grpCryo.Name = "grpCryo";
            this.grpCryo.TabStop = false;
            // 
            // lopCryo
            // 
            this.lopCryo.Controls.Add(this.chkCryoOn);
            this.lopCryo.Controls.Add(this.lblColdTrapTemperature);
            this.lopCryo.Controls.Add(this.txtColdTrapTemperature);
            this.lopCryo.Controls.Add(this.pnlHoldTime);
            this.lopCryo.Controls.Add(this.chkSaver);
            this.lopCryo.Controls.Add(this.chkQuickCoolOn);
            this.lopCryo.Controls.Add(this.lblUseTemperature);
            this.lopCryo.Controls.Add(this.txtUseTemperature);
            this.lopCryo.Controls.Add(this.pnlTimeout);
            this.lopCryo.Controls.Add(this.chkFaultDetectionOn);
            resources.ApplyResources(this.lopCryo, "lopCryo");
            this.lopCryo.Name = "lopCryo";
            // 
            // chkCryoOn
            // 
            resources.ApplyResources(this.chkCryoOn, "chkCryoOn");
            this.chkCryoOn.Name = "chkCryoOn";
            this.chkCryoOn.UseVisualStyleBackColor = true;
            // 
            // lblColdTrapTemperature
            // 
            resources.ApplyResources(this.lblColdTrapTemperature, "lblColdTrapTemperature");
            this.lblColdTrapTemperature.Name = "lblColdTrapTemperature";
            // 
            // txtColdTrapTemperature
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtColdTrapTemperature, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.txtColdTrapTemperature, "txtColdTrapTemperature");
            this.qtyProvider.SetMaximumValue(this.txtColdTrapTemperature, 400D);
            this.qtyProvider.SetMinimumValue(this.txtColdTrapTemperature, 0D);
            this.txtColdTrapTemperature.Name = "txtColdTrapTemperature";
            // 
            // pnlHoldTime
            // 
            this.pnlHoldTime.Controls.Add(this.chkHoldTime);
            this.pnlHoldTime.Controls.Add(this.txtHoldTime);
            resources.ApplyResources(this.pnlHoldTime, "pnlHoldTime");
            this.pnlHoldTime.Name = "pnlHoldTime";
            // 
            // chkHoldTime
            // 
            resources.ApplyResources(this.chkHoldTime, "chkHoldTime");
            this.chkHoldTime.Name = "chkHoldTime";
            this.chkHoldTime.UseVisualStyleBackColor = true;
            // 
            // txtHoldTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtHoldTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtHoldTime, "txtHoldTime");
            this.qtyProvider.SetMaximumValue(this.txtHoldTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtHoldTime, 0D);
            this.txtHoldTime.Name = "txtHoldTime";
            // 
            // chkSaver
            // 
            resources.ApplyResources(this.chkSaver, "chkSaver");
            this.chkSaver.Name = "chkSaver";
            this.chkSaver.UseVisualStyleBackColor = true;
            // 
            // chkQuickCoolOn
            // 
            resources.ApplyResources(this.chkQuickCoolOn, "chkQuickCoolOn");
            this.chkQuickCoolOn.Name = "chkQuickCoolOn";
            this.chkQuickCoolOn.UseVisualStyleBackColor = true;
            // 
            // lblUseTemperature
            // 
            resources.ApplyResources(this.lblUseTemperature, "lblUseTemperature");
            this.lblUseTemperature.Name = "lblUseTemperature";
            // 
            // txtUseTemperature
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtUseTemperature, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.txtUseTemperature, "txtUseTemperature");
            this.qtyProvider.SetMaximumValue(this.txtUseTemperature, 400D);
            this.qtyProvider.SetMinimumValue(this.txtUseTemperature, 0D);
            this.txtUseTemperature.Name = "txtUseTemperature";
            // 
            // pnlTimeout
            // 
            this.pnlTimeout.Controls.Add(this.chkTimeoutOn);
            this.pnlTimeout.Controls.Add(this.txtTimeout);
            resources.ApplyResources(this.pnlTimeout, "pnlTimeout");
            this.pnlTimeout.Name = "pnlTimeout";
            // 
            // chkTimeoutOn
            // 
            resources.ApplyResources(this.chkTimeoutOn, "chkTimeoutOn");
            this.chkTimeoutOn.Name = "chkTimeoutOn";
            this.chkTimeoutOn.UseVisualStyleBackColor = true;
            // 
            // txtTimeout
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtTimeout, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.qtyProvider.SetMaximumValue(this.txtTimeout, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtTimeout, 0D);
            this.txtTimeout.Name = "txtTimeout";
            // 
            // chkFaultDetectionOn
            // 
            resources.ApplyResources(this.chkFaultDetectionOn, "chkFaultDetectionOn");
            this.chkFaultDetectionOn.Name = "chkFaultDetectionOn";
            this.chkFaultDetectionOn.UseVisualStyleBackColor = true;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ctlCryoParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCryo);
            this.Name = "ctlCryoParameters";
            this.grpCryo.ResumeLayout(false);
            this.lopCryo.ResumeLayout(false);
            this.lopCryo.PerformLayout();
            this.pnlHoldTime.ResumeLayout(false);
            this.pnlHoldTime.PerformLayout();
            this.pnlTimeout.ResumeLayout(false);
            this.pnlTimeout.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
