namespace Agilent.Analytical.GC7890.GCModel
{
    partial class SSIZMethodControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSIZMethodControl));
            this.grpSSGasSaver = new System.Windows.Forms.GroupBox();
            this.txtSSGasSaverFlow = new System.Windows.Forms.TextBox();
            this.lblSSGasSaverTime = new System.Windows.Forms.Label();
            this.chkSSGasSaver = new System.Windows.Forms.CheckBox();
            this.txtSSGasSaverTime = new System.Windows.Forms.TextBox();
            this.grpSSMode = new System.Windows.Forms.GroupBox();
            this.inletModepnl = new Agilent.Analytical.GC7890.GCModel.InletMode();
            this.grpSSSetpoints = new System.Windows.Forms.GroupBox();
            this.spactSeptumPurgeFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactTotalFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactPressure = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.lblSeptumPurgeFlowMode = new System.Windows.Forms.Label();
            this.cboSeptumPurgeFlowMode = new System.Windows.Forms.ComboBox();
            this.SplitSplitlessInlet = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.flpLinerInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.grpSSGasSaver.SuspendLayout();
            this.grpSSMode.SuspendLayout();
            this.grpSSSetpoints.SuspendLayout();
            this.flpLinerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSSGasSaver
            // 
            this.grpSSGasSaver.Controls.Add(this.txtSSGasSaverFlow);
            this.grpSSGasSaver.Controls.Add(this.lblSSGasSaverTime);
            this.grpSSGasSaver.Controls.Add(this.chkSSGasSaver);
            this.grpSSGasSaver.Controls.Add(this.txtSSGasSaverTime);
            resources.ApplyResources(this.grpSSGasSaver, "grpSSGasSaver");
            this.grpSSGasSaver.Name = "grpSSGasSaver";
            this.grpSSGasSaver.TabStop = false;
            // 
            // txtSSGasSaverFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSSGasSaverFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtSSGasSaverFlow, "txtSSGasSaverFlow");
            this.qtyProvider.SetMaximumValue(this.txtSSGasSaverFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.txtSSGasSaverFlow, 0D);
            this.txtSSGasSaverFlow.Name = "txtSSGasSaverFlow";
            // 
            // lblSSGasSaverTime
            // 
            resources.ApplyResources(this.lblSSGasSaverTime, "lblSSGasSaverTime");
            this.lblSSGasSaverTime.Name = "lblSSGasSaverTime";
            // 
            // chkSSGasSaver
            // 
            resources.ApplyResources(this.chkSSGasSaver, "chkSSGasSaver");
            this.chkSSGasSaver.Name = "chkSSGasSaver";
            this.chkSSGasSaver.UseVisualStyleBackColor = true;
            // 
            // txtSSGasSaverTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSSGasSaverTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtSSGasSaverTime, "txtSSGasSaverTime");
            this.qtyProvider.SetMaximumValue(this.txtSSGasSaverTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtSSGasSaverTime, 0D);
            this.txtSSGasSaverTime.Name = "txtSSGasSaverTime";
            // 
            // grpSSMode
            // 
            this.grpSSMode.Controls.Add(this.inletModepnl);
            resources.ApplyResources(this.grpSSMode, "grpSSMode");
            this.grpSSMode.Name = "grpSSMode";
            this.grpSSMode.TabStop = false;
            // 
            // inletModepnl
            // 
            this.inletModepnl.Inlet = null;
            resources.ApplyResources(this.inletModepnl, "inletModepnl");
            this.inletModepnl.Name = "inletModepnl";
            this.inletModepnl.ParentUserControl = null;
            this.inletModepnl.InletModeChangeEvent += new System.EventHandler<Agilent.Analytical.GC7890.GCModel.GC7890InletModeChangeEventArgs>(this.inletModepnl_InletModeChangeEvent);
            this.inletModepnl.InletTimeToRefreshEvent += new System.EventHandler<Agilent.Analytical.GC7890.GCModel.GC7890InletTimeToRefreshEventArgs>(this.inletModepnl_InletTimeToRefreshEvent);
            // 
            // grpSSSetpoints
            // 
            this.grpSSSetpoints.Controls.Add(this.spactSeptumPurgeFlow);
            this.grpSSSetpoints.Controls.Add(this.spactTotalFlow);
            this.grpSSSetpoints.Controls.Add(this.spactPressure);
            this.grpSSSetpoints.Controls.Add(this.spactHeaterTemp);
            this.grpSSSetpoints.Controls.Add(this.lblSeptumPurgeFlowMode);
            this.grpSSSetpoints.Controls.Add(this.cboSeptumPurgeFlowMode);
            resources.ApplyResources(this.grpSSSetpoints, "grpSSSetpoints");
            this.grpSSSetpoints.Name = "grpSSSetpoints";
            this.grpSSSetpoints.TabStop = false;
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
            // spactTotalFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactTotalFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactTotalFlow.Actual = 0D;
            this.spactTotalFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactTotalFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactTotalFlow, "spactTotalFlow");
            this.spactTotalFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactTotalFlow.ActualTurnedOn = true;
            this.spactTotalFlow.CanTurnOff = false;
            this.qtyProvider.SetMaximumValue(this.spactTotalFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.spactTotalFlow, 0D);
            this.spactTotalFlow.Name = "spactTotalFlow";
            this.spactTotalFlow.Setpoint = 0D;
            this.spactTotalFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactTotalFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactTotalFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactTotalFlow.SetpointTurnedOn = true;
            this.spactTotalFlow.ShowActualHeader = true;
            this.spactTotalFlow.ShowHeaders = false;
            // 
            // spactPressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactPressure.Actual = 0D;
            this.spactPressure.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPressure.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactPressure, "spactPressure");
            this.spactPressure.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.ActualTurnedOn = true;
            this.spactPressure.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactPressure, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.spactPressure, 0D);
            this.spactPressure.Name = "spactPressure";
            this.spactPressure.Setpoint = 0D;
            this.spactPressure.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactPressure.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactPressure.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.SetpointTurnedOn = true;
            this.spactPressure.ShowActualHeader = true;
            this.spactPressure.ShowHeaders = false;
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
            // lblSeptumPurgeFlowMode
            // 
            resources.ApplyResources(this.lblSeptumPurgeFlowMode, "lblSeptumPurgeFlowMode");
            this.lblSeptumPurgeFlowMode.Name = "lblSeptumPurgeFlowMode";
            // 
            // cboSeptumPurgeFlowMode
            // 
            this.cboSeptumPurgeFlowMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboSeptumPurgeFlowMode, "cboSeptumPurgeFlowMode");
            this.cboSeptumPurgeFlowMode.Name = "cboSeptumPurgeFlowMode";
            // 
            // SplitSplitlessInlet
            // 
            resources.ApplyResources(this.SplitSplitlessInlet, "SplitSplitlessInlet");
            this.SplitSplitlessInlet.Name = "SplitSplitlessInlet";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // flpLinerInfo
            // 
            this.flpLinerInfo.Controls.Add(this.SplitSplitlessInlet);
            resources.ApplyResources(this.flpLinerInfo, "flpLinerInfo");
            this.flpLinerInfo.Name = "flpLinerInfo";
            // 
            // SSIZMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpLinerInfo);
            this.Controls.Add(this.grpSSSetpoints);
            this.Controls.Add(this.grpSSGasSaver);
            this.Controls.Add(this.grpSSMode);
            this.Name = "SSIZMethodControl";
            this.grpSSGasSaver.ResumeLayout(false);
            this.grpSSGasSaver.PerformLayout();
            this.grpSSMode.ResumeLayout(false);
            this.grpSSSetpoints.ResumeLayout(false);
            this.grpSSSetpoints.PerformLayout();
            this.flpLinerInfo.ResumeLayout(false);
            this.flpLinerInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSSGasSaver;
        private System.Windows.Forms.CheckBox chkSSGasSaver;
        private System.Windows.Forms.TextBox txtSSGasSaverFlow;
        private System.Windows.Forms.Label lblSSGasSaverTime;
        private System.Windows.Forms.TextBox txtSSGasSaverTime;
        private System.Windows.Forms.GroupBox grpSSMode;
        private System.Windows.Forms.GroupBox grpSSSetpoints;
        private System.Windows.Forms.Label SplitSplitlessInlet;
        private UIShared.QuantityProvider qtyProvider;
        private InletMode inletModepnl;
        private System.Windows.Forms.Label lblSeptumPurgeFlowMode;
        private System.Windows.Forms.ComboBox cboSeptumPurgeFlowMode;
        private UIShared.SetpointAndActual spactSeptumPurgeFlow;
        private UIShared.SetpointAndActual spactTotalFlow;
        private UIShared.SetpointAndActual spactPressure;
        private UIShared.SetpointAndActual spactHeaterTemp;
        private System.Windows.Forms.FlowLayoutPanel flpLinerInfo;
    }
}
