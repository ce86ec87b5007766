namespace Agilent.Analytical.Als.InjectorProgramming
{
    partial class DispenseSetpointsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispenseSetpointsControl));
            this.lblDispenseDelay = new System.Windows.Forms.Label();
            this.lblDispenseDispSpeed = new System.Windows.Forms.Label();
            this.lblDispenseVolume = new System.Windows.Forms.Label();
            this.lblDispenseFromPos = new System.Windows.Forms.Label();
            this.lblDispenseToPos = new System.Windows.Forms.Label();
            this.lblDispenseAirGap = new System.Windows.Forms.Label();
            this.lblDispenseInj = new System.Windows.Forms.Label();
            this.lblDispenseOffset = new System.Windows.Forms.Label();
            this.lblDispenseDrawSpeed = new System.Windows.Forms.Label();
            this.txtDispenseAirGap = new System.Windows.Forms.TextBox();
            this.txtDispenseDrawSpeed = new System.Windows.Forms.TextBox();
            this.txtDispenseOffset = new System.Windows.Forms.TextBox();
            this.txtDispenseDelay = new System.Windows.Forms.TextBox();
            this.txtDispenseDispSpeed = new System.Windows.Forms.TextBox();
            this.txtDispenseVolume = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.cboDispenseToTurretPos = new Agilent.Analytical.Als.InjectorProgramming.TurretPositionComboBox();
            this.cboDispenseFromTurretPos = new Agilent.Analytical.Als.InjectorProgramming.TurretPositionComboBox();
            this.cboDispenseTower = new Agilent.Analytical.Als.InjectorProgramming.TowerLocationComboBox();
            this.SuspendLayout();
            // 
            // lblDispenseDelay
            // 
            resources.ApplyResources(this.lblDispenseDelay, "lblDispenseDelay");
            this.lblDispenseDelay.Name = "lblDispenseDelay";
            // 
            // lblDispenseDispSpeed
            // 
            resources.ApplyResources(this.lblDispenseDispSpeed, "lblDispenseDispSpeed");
            this.lblDispenseDispSpeed.Name = "lblDispenseDispSpeed";
            // 
            // lblDispenseVolume
            // 
            resources.ApplyResources(this.lblDispenseVolume, "lblDispenseVolume");
            this.lblDispenseVolume.Name = "lblDispenseVolume";
            // 
            // lblDispenseFromPos
            // 
            resources.ApplyResources(this.lblDispenseFromPos, "lblDispenseFromPos");
            this.lblDispenseFromPos.Name = "lblDispenseFromPos";
            // 
            // lblDispenseToPos
            // 
            resources.ApplyResources(this.lblDispenseToPos, "lblDispenseToPos");
            this.lblDispenseToPos.Name = "lblDispenseToPos";
            // 
            // lblDispenseAirGap
            // 
            resources.ApplyResources(this.lblDispenseAirGap, "lblDispenseAirGap");
            this.lblDispenseAirGap.Name = "lblDispenseAirGap";
            // 
            // lblDispenseInj
            // 
            resources.ApplyResources(this.lblDispenseInj, "lblDispenseInj");
            this.lblDispenseInj.Name = "lblDispenseInj";
            // 
            // lblDispenseOffset
            // 
            resources.ApplyResources(this.lblDispenseOffset, "lblDispenseOffset");
            this.lblDispenseOffset.Name = "lblDispenseOffset";
            // 
            // lblDispenseDrawSpeed
            // 
            resources.ApplyResources(this.lblDispenseDrawSpeed, "lblDispenseDrawSpeed");
            this.lblDispenseDrawSpeed.Name = "lblDispenseDrawSpeed";
            // 
            // txtDispenseAirGap
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDispenseAirGap, Agilent.Analytical.UIShared.UnitsTypes.Volume);
            this.qtyProvider.SetAllowEmpty(this.txtDispenseAirGap, true);
            this.txtDispenseAirGap.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDispenseAirGap, "txtDispenseAirGap");
            this.qtyProvider.SetMaximumValue(this.txtDispenseAirGap, 100D);
            this.qtyProvider.SetMinimumValue(this.txtDispenseAirGap, 0D);
            this.txtDispenseAirGap.Name = "txtDispenseAirGap";
            this.qtyProvider.SetRawValue(this.txtDispenseAirGap, double.NaN);
            this.txtDispenseAirGap.Validated += new System.EventHandler(this.txtDispenseAirGap_Validated);
            // 
            // txtDispenseDrawSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDispenseDrawSpeed, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtDispenseDrawSpeed, true);
            this.txtDispenseDrawSpeed.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDispenseDrawSpeed, "txtDispenseDrawSpeed");
            this.qtyProvider.SetMaximumValue(this.txtDispenseDrawSpeed, 6000D);
            this.qtyProvider.SetMinimumValue(this.txtDispenseDrawSpeed, 1D);
            this.txtDispenseDrawSpeed.Name = "txtDispenseDrawSpeed";
            this.qtyProvider.SetRawValue(this.txtDispenseDrawSpeed, double.NaN);
            this.txtDispenseDrawSpeed.Validated += new System.EventHandler(this.txtDispenseDrawSpeed_Validated);
            // 
            // txtDispenseOffset
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDispenseOffset, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtDispenseOffset, true);
            this.txtDispenseOffset.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDispenseOffset, "txtDispenseOffset");
            this.qtyProvider.SetMaximumValue(this.txtDispenseOffset, 300D);
            this.qtyProvider.SetMinimumValue(this.txtDispenseOffset, -20D);
            this.txtDispenseOffset.Name = "txtDispenseOffset";
            this.qtyProvider.SetRawValue(this.txtDispenseOffset, double.NaN);
            this.txtDispenseOffset.Validated += new System.EventHandler(this.txtDispenseOffset_Validated);
            // 
            // txtDispenseDelay
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDispenseDelay, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtDispenseDelay, true);
            this.txtDispenseDelay.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDispenseDelay, "txtDispenseDelay");
            this.qtyProvider.SetMaximumValue(this.txtDispenseDelay, 7D);
            this.qtyProvider.SetMinimumValue(this.txtDispenseDelay, 0D);
            this.txtDispenseDelay.Name = "txtDispenseDelay";
            this.qtyProvider.SetRawValue(this.txtDispenseDelay, double.NaN);
            this.txtDispenseDelay.Validated += new System.EventHandler(this.txtDispenseDelay_Validated);
            // 
            // txtDispenseDispSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDispenseDispSpeed, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtDispenseDispSpeed, true);
            this.txtDispenseDispSpeed.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDispenseDispSpeed, "txtDispenseDispSpeed");
            this.qtyProvider.SetMaximumValue(this.txtDispenseDispSpeed, 600D);
            this.qtyProvider.SetMinimumValue(this.txtDispenseDispSpeed, 1D);
            this.txtDispenseDispSpeed.Name = "txtDispenseDispSpeed";
            this.qtyProvider.SetRawValue(this.txtDispenseDispSpeed, double.NaN);
            this.txtDispenseDispSpeed.Validated += new System.EventHandler(this.txtDispenseDispSpeed_Validated);
            // 
            // txtDispenseVolume
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDispenseVolume, Agilent.Analytical.UIShared.UnitsTypes.Volume);
            resources.ApplyResources(this.txtDispenseVolume, "txtDispenseVolume");
            this.qtyProvider.SetMaximumValue(this.txtDispenseVolume, 100D);
            this.qtyProvider.SetMinimumValue(this.txtDispenseVolume, 0D);
            this.txtDispenseVolume.Name = "txtDispenseVolume";
            this.txtDispenseVolume.Validated += new System.EventHandler(this.txtDispenseVolume_Validated);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // cboDispenseToTurretPos
            // 
            this.cboDispenseToTurretPos.AllowPositionAB = false;
            this.cboDispenseToTurretPos.AllowPositionCurrentVial = false;
            this.cboDispenseToTurretPos.AllowPositionHome = false;
            this.cboDispenseToTurretPos.AllowPositionNoMove = false;
            this.cboDispenseToTurretPos.AlsConfig = ((Agilent.Analytical.Als.InjectorProgramming.AlsSamplePrepConfig)(resources.GetObject("cboDispenseToTurretPos.AlsConfig")));
            this.cboDispenseToTurretPos.FormattingEnabled = true;
            resources.ApplyResources(this.cboDispenseToTurretPos, "cboDispenseToTurretPos");
            this.cboDispenseToTurretPos.Name = "cboDispenseToTurretPos";
            this.cboDispenseToTurretPos.Value = Agilent.Analytical.Als.InjectorProgramming.TurretPosition.T_Inject;
            this.cboDispenseToTurretPos.SelectedIndexChanged += new System.EventHandler(this.cboDispenseToTurretPos_SelectedIndexChanged);
            this.cboDispenseToTurretPos.Validated += new System.EventHandler(this.cboDispenseToTurretPos_Validated);
            // 
            // cboDispenseFromTurretPos
            // 
            this.cboDispenseFromTurretPos.AllowPositionAB = false;
            this.cboDispenseFromTurretPos.AllowPositionCurrentVial = false;
            this.cboDispenseFromTurretPos.AllowPositionHome = false;
            this.cboDispenseFromTurretPos.AllowPositionNoMove = false;
            this.cboDispenseFromTurretPos.AlsConfig = ((Agilent.Analytical.Als.InjectorProgramming.AlsSamplePrepConfig)(resources.GetObject("cboDispenseFromTurretPos.AlsConfig")));
            this.cboDispenseFromTurretPos.FormattingEnabled = true;
            resources.ApplyResources(this.cboDispenseFromTurretPos, "cboDispenseFromTurretPos");
            this.cboDispenseFromTurretPos.Name = "cboDispenseFromTurretPos";
            this.cboDispenseFromTurretPos.Value = Agilent.Analytical.Als.InjectorProgramming.TurretPosition.T_Inject;
            this.cboDispenseFromTurretPos.SelectedIndexChanged += new System.EventHandler(this.cboDispenseFromTurretPos_SelectedIndexChanged);
            this.cboDispenseFromTurretPos.Validated += new System.EventHandler(this.cboDispenseFromTurretPos_Validated);
            // 
            // cboDispenseTower
            // 
            this.cboDispenseTower.AlsConfig = ((Agilent.Analytical.Als.InjectorProgramming.AlsSamplePrepConfig)(resources.GetObject("cboDispenseTower.AlsConfig")));
            this.cboDispenseTower.FormattingEnabled = true;
            resources.ApplyResources(this.cboDispenseTower, "cboDispenseTower");
            this.cboDispenseTower.Name = "cboDispenseTower";
            this.cboDispenseTower.Value = default(Agilent.Analytical.Als.InjectorProgramming.TowerLocation);
            this.cboDispenseTower.SelectedIndexChanged += new System.EventHandler(this.cboDispenseTower_SelectedIndexChanged);
            this.cboDispenseTower.Validated += new System.EventHandler(this.cboDispenseTower_Validated);
            // 
            // DispenseSetpointsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDispenseAirGap);
            this.Controls.Add(this.cboDispenseToTurretPos);
            this.Controls.Add(this.cboDispenseFromTurretPos);
            this.Controls.Add(this.cboDispenseTower);
            this.Controls.Add(this.txtDispenseDrawSpeed);
            this.Controls.Add(this.lblDispenseDrawSpeed);
            this.Controls.Add(this.txtDispenseOffset);
            this.Controls.Add(this.lblDispenseOffset);
            this.Controls.Add(this.txtDispenseDelay);
            this.Controls.Add(this.lblDispenseDelay);
            this.Controls.Add(this.txtDispenseDispSpeed);
            this.Controls.Add(this.lblDispenseDispSpeed);
            this.Controls.Add(this.txtDispenseVolume);
            this.Controls.Add(this.lblDispenseVolume);
            this.Controls.Add(this.lblDispenseFromPos);
            this.Controls.Add(this.lblDispenseToPos);
            this.Controls.Add(this.lblDispenseAirGap);
            this.Controls.Add(this.lblDispenseInj);
            this.Name = "DispenseSetpointsControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtDispenseDelay;
        private System.Windows.Forms.Label lblDispenseDelay;
        private System.Windows.Forms.TextBox txtDispenseDispSpeed;
        private System.Windows.Forms.Label lblDispenseDispSpeed;
        private System.Windows.Forms.TextBox txtDispenseVolume;
        private System.Windows.Forms.Label lblDispenseVolume;
        private TurretPositionComboBox cboDispenseFromTurretPos;
        private System.Windows.Forms.Label lblDispenseFromPos;
        private TurretPositionComboBox cboDispenseToTurretPos;
        private System.Windows.Forms.Label lblDispenseToPos;
        private System.Windows.Forms.Label lblDispenseAirGap;
        private TowerLocationComboBox cboDispenseTower;
        private System.Windows.Forms.Label lblDispenseInj;
        private System.Windows.Forms.TextBox txtDispenseOffset;
        private System.Windows.Forms.Label lblDispenseOffset;
        private System.Windows.Forms.TextBox txtDispenseDrawSpeed;
        private System.Windows.Forms.Label lblDispenseDrawSpeed;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.TextBox txtDispenseAirGap;
    }
}
