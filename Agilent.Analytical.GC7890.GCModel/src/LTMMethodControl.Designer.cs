using System.Drawing;

namespace Agilent.Analytical.GC7890.GCModel
{
    partial class LTMMethodControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LTMMethodControl));
            this.provider = new UIShared.QuantityProvider(this.components);
            this.txtPRHold = new System.Windows.Forms.TextBox();
            this.txtEquibTime = new System.Windows.Forms.TextBox();
            this.spactHeaterTemp = new UIShared.SetpointAndActual();
            this.spactIsoOven = new UIShared.SetpointAndActual();
            this.spactMSDXferLine = new UIShared.SetpointAndActual();
            this.rampEditor = new Ramp();
            this.txtMaxTOverride = new System.Windows.Forms.TextBox();
            this.lblPostRun = new System.Windows.Forms.Label();
            this.lblEquibTime = new System.Windows.Forms.Label();
            this.pnlRiptide = new System.Windows.Forms.Panel();
            this.btnMagic = new System.Windows.Forms.Button();
            this.flOptionalItems = new System.Windows.Forms.FlowLayoutPanel();
            this.chkMaxTOverride = new System.Windows.Forms.CheckBox();
            this.lblLowTempWarning = new System.Windows.Forms.Label();
            this.pnlOverride = new System.Windows.Forms.Panel();
            this.pnlRiptide.SuspendLayout();
            this.flOptionalItems.SuspendLayout();
            this.pnlOverride.SuspendLayout();
            this.SuspendLayout();
            // 
            // provider
            // 
            this.provider.Errors = null;
            this.provider.Tools = null;
            // 
            // txtPRHold
            // 
            this.provider.SetA0_UnitsType(this.txtPRHold, UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtPRHold, "txtPRHold");
            this.provider.SetMaximumValue(this.txtPRHold, 999.99);
            this.provider.SetMinimumValue(this.txtPRHold, 0D);
            this.txtPRHold.Name = "txtPRHold";
            // 
            // txtEquibTime
            // 
            this.provider.SetA0_UnitsType(this.txtEquibTime, UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtEquibTime, "txtEquibTime");
            this.provider.SetMaximumValue(this.txtEquibTime, 999.99);
            this.provider.SetMinimumValue(this.txtEquibTime, 0D);
            this.txtEquibTime.Name = "txtEquibTime";
            // 
            // spactHeaterTemp
            // 
            this.provider.SetA0_UnitsType(this.spactHeaterTemp, UIShared.UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0D;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.spactHeaterTemp.LabelLocation = UIShared.SetpointLabelLocation.Top;
            this.provider.SetMaximumValue(this.spactHeaterTemp, 400D);
            this.provider.SetMinimumValue(this.spactHeaterTemp, 0D);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0D;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // spactIsoOven
            // 
            this.provider.SetA0_UnitsType(this.spactIsoOven, UIShared.UnitsTypes.Temperature);
            this.spactIsoOven.Actual = 0D;
            this.spactIsoOven.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactIsoOven.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactIsoOven, "spactIsoOven");
            this.spactIsoOven.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactIsoOven.ActualTurnedOn = true;
            this.spactIsoOven.CanTurnOff = true;
            this.spactIsoOven.LabelLocation = UIShared.SetpointLabelLocation.Top;
            this.provider.SetMaximumValue(this.spactIsoOven, 400D);
            this.provider.SetMinimumValue(this.spactIsoOven, 0D);
            this.spactIsoOven.Name = "spactIsoOven";
            this.spactIsoOven.Setpoint = 0D;
            this.spactIsoOven.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactIsoOven.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactIsoOven.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactIsoOven.SetpointTurnedOn = true;
            this.spactIsoOven.ShowActualHeader = false;
            this.spactIsoOven.ShowHeaders = false;
            // 
            // spactMSDXferLine
            // 
            this.provider.SetA0_UnitsType(this.spactMSDXferLine, UIShared.UnitsTypes.Temperature);
            this.spactMSDXferLine.Actual = 0D;
            this.spactMSDXferLine.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactMSDXferLine.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactMSDXferLine, "spactMSDXferLine");
            this.spactMSDXferLine.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactMSDXferLine.ActualTurnedOn = true;
            this.spactMSDXferLine.CanTurnOff = true;
            this.spactMSDXferLine.LabelLocation = UIShared.SetpointLabelLocation.Top;
            this.provider.SetMaximumValue(this.spactMSDXferLine, 400D);
            this.provider.SetMinimumValue(this.spactMSDXferLine, 0D);
            this.spactMSDXferLine.Name = "spactMSDXferLine";
            this.spactMSDXferLine.Setpoint = 0D;
            this.spactMSDXferLine.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactMSDXferLine.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactMSDXferLine.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactMSDXferLine.SetpointTurnedOn = true;
            this.spactMSDXferLine.ShowActualHeader = false;
            this.spactMSDXferLine.ShowHeaders = false;

            // 
            // rampEditor
            // 
            this.provider.SetA0_UnitsType(this.rampEditor, UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.rampEditor, "rampEditor");
            this.provider.SetMaximumValue(this.rampEditor, 400D);
            this.provider.SetMinimumValue(this.rampEditor, 0D);
            this.rampEditor.Name = "rampEditor";
            this.rampEditor.PostRunExists = true;
            this.rampEditor.ReadOnly = false;
            this.rampEditor.RunTime = 0D;
            // 
            // txtMaxTOverride
            // 
            this.provider.SetA0_UnitsType(this.txtMaxTOverride, UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.txtMaxTOverride, "txtMaxTOverride");
            this.provider.SetMaximumValue(this.txtMaxTOverride, 400D);
            this.provider.SetMinimumValue(this.txtMaxTOverride, 0D);
            this.txtMaxTOverride.Name = "txtMaxTOverride";
            // 
            // lblPostRun
            // 
            resources.ApplyResources(this.lblPostRun, "lblPostRun");
            this.lblPostRun.Name = "lblPostRun";
            // 
            // lblEquibTime
            // 
            resources.ApplyResources(this.lblEquibTime, "lblEquibTime");
            this.lblEquibTime.Name = "lblEquibTime";
            
            // 
            // pnlRiptide
            // 
            this.pnlRiptide.Controls.Add(this.spactMSDXferLine);
            this.pnlRiptide.Controls.Add(this.spactIsoOven);
            resources.ApplyResources(this.pnlRiptide, "pnlRiptide");
            this.pnlRiptide.Name = "pnlRiptide";
            // 
            // btnMagic
            // 
            resources.ApplyResources(this.btnMagic, "btnMagic");
            this.btnMagic.Name = "btnMagic";
            this.btnMagic.UseVisualStyleBackColor = true;
            // 
            // flOptionalItems
            // 
            this.flOptionalItems.Controls.Add(this.pnlOverride);            
            this.flOptionalItems.Controls.Add(this.lblEquibTime);
            this.flOptionalItems.Controls.Add(this.txtEquibTime);
            this.flOptionalItems.Controls.Add(this.pnlRiptide);
            this.flOptionalItems.Controls.Add(this.btnMagic);
            resources.ApplyResources(this.flOptionalItems, "flOptionalItems");
            this.flOptionalItems.Name = "flOptionalItems";
            // 
            // chkMaxTOverride
            // 
            resources.ApplyResources(this.chkMaxTOverride, "chkMaxTOverride");
            this.chkMaxTOverride.Name = "chkMaxTOverride";
            this.chkMaxTOverride.UseVisualStyleBackColor = true;
            // 
            // lblLowTempWarning
            // 
            resources.ApplyResources(this.lblLowTempWarning, "lblLowTempWarning");
            this.lblLowTempWarning.ForeColor = Color.DarkRed;
            this.lblLowTempWarning.Name = "lblLowTempWarning";
            // 
            // pnlOverride
            // 
            this.pnlOverride.Controls.Add(this.chkMaxTOverride);
            this.pnlOverride.Controls.Add(this.txtMaxTOverride);            
            resources.ApplyResources(this.pnlOverride, "pnlOverride");
            this.pnlOverride.Name = "pnlOverride";                                   
            // 
            // LTMMethodControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLowTempWarning);
            this.Controls.Add(this.flOptionalItems);
            this.Controls.Add(this.spactHeaterTemp);
            this.Controls.Add(this.lblPostRun);
            this.Controls.Add(this.txtPRHold);
            this.Controls.Add(this.rampEditor);
            this.Name = "LTMMethodControl";
            resources.ApplyResources(this, "$this");
            this.pnlRiptide.ResumeLayout(false);
            this.flOptionalItems.ResumeLayout(false);
            this.flOptionalItems.PerformLayout();
            this.pnlOverride.ResumeLayout(false);
            this.pnlOverride.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        UIShared.QuantityProvider provider;
        private System.Windows.Forms.TextBox txtPRHold;
        private System.Windows.Forms.TextBox txtEquibTime;
        private UIShared.SetpointAndActual spactHeaterTemp;
        private UIShared.SetpointAndActual spactIsoOven;
        private UIShared.SetpointAndActual spactMSDXferLine;
        private System.Windows.Forms.Label lblPostRun;
        private System.Windows.Forms.Label lblEquibTime;
        private System.Windows.Forms.Panel pnlRiptide;
        private System.Windows.Forms.Button btnMagic;
        private System.Windows.Forms.FlowLayoutPanel flOptionalItems;
        private System.Windows.Forms.CheckBox chkMaxTOverride;
        private System.Windows.Forms.TextBox txtMaxTOverride;
        private System.Windows.Forms.Label lblLowTempWarning;
        private Ramp rampEditor;

        private System.Windows.Forms.Panel pnlOverride;
    }
}
