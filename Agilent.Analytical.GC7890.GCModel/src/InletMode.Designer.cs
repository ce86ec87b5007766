namespace Agilent.Analytical.GC7890.GCModel
{
    partial class InletMode
    {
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InletMode));
            this.pnlInletMode = new System.Windows.Forms.FlowLayoutPanel();
            this.grpPulse = new System.Windows.Forms.GroupBox();
            this.txtPulseTime = new System.Windows.Forms.TextBox();
            this.lblPulseTime = new System.Windows.Forms.Label();
            this.txtPulsePressure = new System.Windows.Forms.TextBox();
            this.grpPurge = new System.Windows.Forms.GroupBox();
            this.lblPurgeTime = new System.Windows.Forms.Label();
            this.txtPurgeFlow = new System.Windows.Forms.TextBox();
            this.txtPurgeTime = new System.Windows.Forms.TextBox();
            this.grpSplit = new System.Windows.Forms.GroupBox();
            this.lblSplitFlow = new System.Windows.Forms.Label();
            this.lblSplitRatioUnits = new System.Windows.Forms.Label();
            this.txtSplitRatio = new System.Windows.Forms.TextBox();
            this.txtSplitFlow = new System.Windows.Forms.TextBox();
            this.grpVent = new System.Windows.Forms.GroupBox();
            this.lblVentPressureTime = new System.Windows.Forms.Label();
            this.txtVentPressureTime = new System.Windows.Forms.TextBox();
            this.txtVentPressure = new System.Windows.Forms.TextBox();
            this.txtVentFlow = new System.Windows.Forms.TextBox();
            this.lblPTVMode = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.txtSamplingEnd = new System.Windows.Forms.TextBox();
            this.txtTotalEstInjTime = new System.Windows.Forms.TextBox();
            this.lblSamplingEnd = new System.Windows.Forms.Label();
            this.lblTotalEstimatedInjTime = new System.Windows.Forms.Label();
            this.btnSolventElimCalc = new System.Windows.Forms.Button();
            this.pnlInletMode.SuspendLayout();
            this.grpPulse.SuspendLayout();
            this.grpPurge.SuspendLayout();
            this.grpSplit.SuspendLayout();
            this.grpVent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInletMode
            // 
            resources.ApplyResources(this.pnlInletMode, "pnlInletMode");
            this.pnlInletMode.Controls.Add(this.grpPulse);
            this.pnlInletMode.Controls.Add(this.grpPurge);
            this.pnlInletMode.Controls.Add(this.grpSplit);
            this.pnlInletMode.Controls.Add(this.grpVent);
            this.pnlInletMode.Name = "pnlInletMode";
            // 
            // grpPulse
            // 
            this.grpPulse.Controls.Add(this.txtPulseTime);
            this.grpPulse.Controls.Add(this.lblPulseTime);
            this.grpPulse.Controls.Add(this.txtPulsePressure);
            resources.ApplyResources(this.grpPulse, "grpPulse");
            this.grpPulse.Name = "grpPulse";
            this.grpPulse.TabStop = false;
            // 
            // txtPulseTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPulseTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetAllowOverRange(this.txtPulseTime, true);
            resources.ApplyResources(this.txtPulseTime, "txtPulseTime");
            this.qtyProvider.SetMaximumValue(this.txtPulseTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtPulseTime, 0D);
            this.txtPulseTime.Name = "txtPulseTime";
            // 
            // lblPulseTime
            // 
            resources.ApplyResources(this.lblPulseTime, "lblPulseTime");
            this.lblPulseTime.Name = "lblPulseTime";
            // 
            // txtPulsePressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPulsePressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            resources.ApplyResources(this.txtPulsePressure, "txtPulsePressure");
            this.qtyProvider.SetMaximumValue(this.txtPulsePressure, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.txtPulsePressure, 0D);
            this.txtPulsePressure.Name = "txtPulsePressure";
            // 
            // grpPurge
            // 
            this.grpPurge.Controls.Add(this.lblPurgeTime);
            this.grpPurge.Controls.Add(this.txtPurgeFlow);
            this.grpPurge.Controls.Add(this.txtPurgeTime);
            resources.ApplyResources(this.grpPurge, "grpPurge");
            this.grpPurge.Name = "grpPurge";
            this.grpPurge.TabStop = false;
            // 
            // lblPurgeTime
            // 
            resources.ApplyResources(this.lblPurgeTime, "lblPurgeTime");
            this.lblPurgeTime.Name = "lblPurgeTime";
            // 
            // txtPurgeFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPurgeFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtPurgeFlow, "txtPurgeFlow");
            this.qtyProvider.SetMaximumValue(this.txtPurgeFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.txtPurgeFlow, 0D);
            this.txtPurgeFlow.Name = "txtPurgeFlow";
            this.txtPurgeFlow.Validated += new System.EventHandler(this.txtPurgeFlow_Validated);
            // 
            // txtPurgeTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPurgeTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetAllowOverRange(this.txtPurgeTime, true);
            resources.ApplyResources(this.txtPurgeTime, "txtPurgeTime");
            this.qtyProvider.SetMaximumValue(this.txtPurgeTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtPurgeTime, 0D);
            this.txtPurgeTime.Name = "txtPurgeTime";
            // 
            // grpSplit
            // 
            this.grpSplit.Controls.Add(this.lblSplitFlow);
            this.grpSplit.Controls.Add(this.lblSplitRatioUnits);
            this.grpSplit.Controls.Add(this.txtSplitRatio);
            this.grpSplit.Controls.Add(this.txtSplitFlow);
            this.grpSplit.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.grpSplit, "grpSplit");
            this.grpSplit.Name = "grpSplit";
            this.grpSplit.TabStop = false;
            // 
            // lblSplitFlow
            // 
            resources.ApplyResources(this.lblSplitFlow, "lblSplitFlow");
            this.lblSplitFlow.Name = "lblSplitFlow";
            // 
            // lblSplitRatioUnits
            // 
            resources.ApplyResources(this.lblSplitRatioUnits, "lblSplitRatioUnits");
            this.lblSplitRatioUnits.Name = "lblSplitRatioUnits";
            // 
            // txtSplitRatio
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSplitRatio, Agilent.Analytical.UIShared.UnitsTypes.Ratio);
            resources.ApplyResources(this.txtSplitRatio, "txtSplitRatio");
            this.qtyProvider.SetMaximumValue(this.txtSplitRatio, 1000D);
            this.qtyProvider.SetMinimumValue(this.txtSplitRatio, 0D);
            this.txtSplitRatio.Name = "txtSplitRatio";
            this.txtSplitRatio.Validated += new System.EventHandler(this.txtSplitRatio_Validated);
            // 
            // txtSplitFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSplitFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtSplitFlow, "txtSplitFlow");
            this.qtyProvider.SetMaximumValue(this.txtSplitFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.txtSplitFlow, 0D);
            this.txtSplitFlow.Name = "txtSplitFlow";
            this.txtSplitFlow.Validated += new System.EventHandler(this.txtSplitFlow_Validated);
            // 
            // grpVent
            // 
            this.grpVent.Controls.Add(this.lblVentPressureTime);
            this.grpVent.Controls.Add(this.txtVentPressureTime);
            this.grpVent.Controls.Add(this.txtVentPressure);
            this.grpVent.Controls.Add(this.txtVentFlow);
            resources.ApplyResources(this.grpVent, "grpVent");
            this.grpVent.Name = "grpVent";
            this.grpVent.TabStop = false;
            // 
            // lblVentPressureTime
            // 
            resources.ApplyResources(this.lblVentPressureTime, "lblVentPressureTime");
            this.lblVentPressureTime.Name = "lblVentPressureTime";
            // 
            // txtVentPressureTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtVentPressureTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetAllowOverRange(this.txtVentPressureTime, true);
            resources.ApplyResources(this.txtVentPressureTime, "txtVentPressureTime");
            this.qtyProvider.SetMaximumValue(this.txtVentPressureTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtVentPressureTime, 0D);
            this.txtVentPressureTime.Name = "txtVentPressureTime";
            // 
            // txtVentPressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtVentPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            resources.ApplyResources(this.txtVentPressure, "txtVentPressure");
            this.qtyProvider.SetMaximumValue(this.txtVentPressure, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.txtVentPressure, 0D);
            this.txtVentPressure.Name = "txtVentPressure";
            // 
            // txtVentFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtVentFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtVentFlow, "txtVentFlow");
            this.qtyProvider.SetMaximumValue(this.txtVentFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.txtVentFlow, 0D);
            this.txtVentFlow.Name = "txtVentFlow";
            // 
            // lblPTVMode
            // 
            resources.ApplyResources(this.lblPTVMode, "lblPTVMode");
            this.lblPTVMode.Name = "lblPTVMode";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboMode, "cboMode");
            this.cboMode.Name = "cboMode";
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // txtSamplingEnd
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplingEnd, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetAllowOverRange(this.txtSamplingEnd, true);
            resources.ApplyResources(this.txtSamplingEnd, "txtSamplingEnd");
            this.qtyProvider.SetMaximumValue(this.txtSamplingEnd, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtSamplingEnd, 0D);
            this.txtSamplingEnd.Name = "txtSamplingEnd";
            // 
            // txtTotalEstInjTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtTotalEstInjTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtTotalEstInjTime, "txtTotalEstInjTime");
            this.txtTotalEstInjTime.Name = "txtTotalEstInjTime";
            this.txtTotalEstInjTime.ReadOnly = true;
            // 
            // lblSamplingEnd
            // 
            resources.ApplyResources(this.lblSamplingEnd, "lblSamplingEnd");
            this.lblSamplingEnd.Name = "lblSamplingEnd";
            // 
            // lblTotalEstimatedInjTime
            // 
            resources.ApplyResources(this.lblTotalEstimatedInjTime, "lblTotalEstimatedInjTime");
            this.lblTotalEstimatedInjTime.Name = "lblTotalEstimatedInjTime";
            // 
            // btnSolventElimCalc
            // 
            resources.ApplyResources(this.btnSolventElimCalc, "btnSolventElimCalc");
            this.btnSolventElimCalc.Name = "btnSolventElimCalc";
            this.btnSolventElimCalc.UseVisualStyleBackColor = true;
            this.btnSolventElimCalc.Click += new System.EventHandler(this.btnSolventElimCalc_Click);
            // 
            // InletMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSolventElimCalc);
            this.Controls.Add(this.txtTotalEstInjTime);
            this.Controls.Add(this.lblTotalEstimatedInjTime);
            this.Controls.Add(this.lblSamplingEnd);
            this.Controls.Add(this.txtSamplingEnd);
            this.Controls.Add(this.lblPTVMode);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.pnlInletMode);
            this.Name = "InletMode";
            resources.ApplyResources(this, "$this");
            this.pnlInletMode.ResumeLayout(false);
            this.grpPulse.ResumeLayout(false);
            this.grpPulse.PerformLayout();
            this.grpPurge.ResumeLayout(false);
            this.grpPurge.PerformLayout();
            this.grpSplit.ResumeLayout(false);
            this.grpSplit.PerformLayout();
            this.grpVent.ResumeLayout(false);
            this.grpVent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlInletMode;
        private System.Windows.Forms.Label lblPTVMode;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.GroupBox grpSplit;
        private System.Windows.Forms.Label lblSplitRatioUnits;
        private System.Windows.Forms.TextBox txtSplitRatio;
        private System.Windows.Forms.TextBox txtSplitFlow;
        private System.Windows.Forms.GroupBox grpPurge;
        private System.Windows.Forms.Label lblPurgeTime;
        private System.Windows.Forms.TextBox txtPurgeFlow;
        private System.Windows.Forms.TextBox txtPurgeTime;
        private System.Windows.Forms.GroupBox grpPulse;
        private System.Windows.Forms.TextBox txtPulseTime;
        private System.Windows.Forms.Label lblPulseTime;
        private System.Windows.Forms.TextBox txtPulsePressure;
        private System.Windows.Forms.GroupBox grpVent;
        private System.Windows.Forms.Label lblVentPressureTime;
        private System.Windows.Forms.TextBox txtVentPressureTime;
        private System.Windows.Forms.TextBox txtVentPressure;
        private System.Windows.Forms.TextBox txtVentFlow;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.TextBox txtSamplingEnd;
        private System.Windows.Forms.Label lblSamplingEnd;
        private System.Windows.Forms.Label lblTotalEstimatedInjTime;
        private System.Windows.Forms.TextBox txtTotalEstInjTime;
        private System.Windows.Forms.Button btnSolventElimCalc;
        private System.Windows.Forms.Label lblSplitFlow;
    }
}
