namespace Agilent.Analytical.GC7890.GCModel
{
    partial class PPIMethodControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PPIMethodControl));
            this.lblCtlPPI = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.spactSeptumPurgeFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.lblPPControlMode = new System.Windows.Forms.Label();
            this.spactPneumatics = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.cboPPControlMode = new System.Windows.Forms.ComboBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.flpLinerInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.flpLinerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCtlPPI
            // 
            resources.ApplyResources(this.lblCtlPPI, "lblCtlPPI");
            this.lblCtlPPI.Name = "lblCtlPPI";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.spactSeptumPurgeFlow);
            this.groupBox1.Controls.Add(this.lblPPControlMode);
            this.groupBox1.Controls.Add(this.spactPneumatics);
            this.groupBox1.Controls.Add(this.spactHeaterTemp);
            this.groupBox1.Controls.Add(this.cboPPControlMode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // spactSeptumPurgeFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactSeptumPurgeFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactSeptumPurgeFlow.Actual = 0D;
            this.spactSeptumPurgeFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactSeptumPurgeFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactSeptumPurgeFlow, "spactSeptumPurgeFlow");
            this.spactSeptumPurgeFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactSeptumPurgeFlow.ActualTurnedOn = true;
            this.spactSeptumPurgeFlow.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactSeptumPurgeFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.spactSeptumPurgeFlow, 0D);
            this.spactSeptumPurgeFlow.Name = "spactSeptumPurgeFlow";
            this.spactSeptumPurgeFlow.Setpoint = 0D;
            this.spactSeptumPurgeFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactSeptumPurgeFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactSeptumPurgeFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactSeptumPurgeFlow.SetpointTurnedOn = true;
            this.spactSeptumPurgeFlow.ShowActualHeader = true;
            this.spactSeptumPurgeFlow.ShowHeaders = false;
            // 
            // lblPPControlMode
            // 
            resources.ApplyResources(this.lblPPControlMode, "lblPPControlMode");
            this.lblPPControlMode.Name = "lblPPControlMode";
            // 
            // spactPneumatics
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactPneumatics, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactPneumatics.Actual = 0D;
            this.spactPneumatics.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPneumatics.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactPneumatics, "spactPneumatics");
            this.spactPneumatics.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPneumatics.ActualTurnedOn = true;
            this.spactPneumatics.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactPneumatics, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.spactPneumatics, 0D);
            this.spactPneumatics.Name = "spactPneumatics";
            this.spactPneumatics.Setpoint = 0D;
            this.spactPneumatics.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactPneumatics.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactPneumatics.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPneumatics.SetpointTurnedOn = true;
            this.spactPneumatics.ShowActualHeader = true;
            this.spactPneumatics.ShowHeaders = false;
            // 
            // spactHeaterTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0D;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0D);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0D;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // cboPPControlMode
            // 
            this.cboPPControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPPControlMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboPPControlMode, "cboPPControlMode");
            this.cboPPControlMode.Name = "cboPPControlMode";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // flpLinerInfo
            // 
            this.flpLinerInfo.Controls.Add(this.lblCtlPPI);
            resources.ApplyResources(this.flpLinerInfo, "flpLinerInfo");
            this.flpLinerInfo.Name = "flpLinerInfo";
            // 
            // PPIMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpLinerInfo);
            this.Controls.Add(this.groupBox1);
            this.Name = "PPIMethodControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flpLinerInfo.ResumeLayout(false);
            this.flpLinerInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCtlPPI;
        private System.Windows.Forms.GroupBox groupBox1;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.ComboBox cboPPControlMode;
        private System.Windows.Forms.Label lblPPControlMode;
        private Agilent.Analytical.UIShared.SetpointAndActual spactSeptumPurgeFlow;
        private Agilent.Analytical.UIShared.SetpointAndActual spactPneumatics;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private System.Windows.Forms.FlowLayoutPanel flpLinerInfo;
    }
}
