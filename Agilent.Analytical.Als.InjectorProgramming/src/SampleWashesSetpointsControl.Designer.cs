namespace Agilent.Analytical.Als.InjectorProgramming
{
    partial class SampleWashesSetpointsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleWashesSetpointsControl));
            this.lblSampleWashesOffset = new System.Windows.Forms.Label();
            this.lblSampleWashesDrawSpeed = new System.Windows.Forms.Label();
            this.lblNumSampleWashes = new System.Windows.Forms.Label();
            this.lblSampleWashesDelay = new System.Windows.Forms.Label();
            this.lblSampleWashesDispSpeed = new System.Windows.Forms.Label();
            this.lblSampleWashesVolume = new System.Windows.Forms.Label();
            this.lblSampleWashesTurretPos = new System.Windows.Forms.Label();
            this.lblSampleWashesInj = new System.Windows.Forms.Label();
            this.lblSolvWashBottle = new System.Windows.Forms.Label();
            this.txtSampleWashesOffset = new System.Windows.Forms.TextBox();
            this.txtSampleWashesDrawSpeed = new System.Windows.Forms.TextBox();
            this.txtSampleWashesNumWashes = new System.Windows.Forms.TextBox();
            this.txtSampleWashesDelay = new System.Windows.Forms.TextBox();
            this.txtSampleWashesDispSpeed = new System.Windows.Forms.TextBox();
            this.txtSampleWashesVolume = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.tpcbDispenseTo = new Agilent.Analytical.Als.InjectorProgramming.TurretPositionComboBox();
            this.cboSampleWashesSolvBottle = new Agilent.Analytical.Als.InjectorProgramming.TurretPositionComboBox();
            this.cboTower = new Agilent.Analytical.Als.InjectorProgramming.TowerLocationComboBox();
            this.SuspendLayout();
            // 
            // lblSampleWashesOffset
            // 
            resources.ApplyResources(this.lblSampleWashesOffset, "lblSampleWashesOffset");
            this.lblSampleWashesOffset.Name = "lblSampleWashesOffset";
            // 
            // lblSampleWashesDrawSpeed
            // 
            resources.ApplyResources(this.lblSampleWashesDrawSpeed, "lblSampleWashesDrawSpeed");
            this.lblSampleWashesDrawSpeed.Name = "lblSampleWashesDrawSpeed";
            // 
            // lblNumSampleWashes
            // 
            resources.ApplyResources(this.lblNumSampleWashes, "lblNumSampleWashes");
            this.lblNumSampleWashes.Name = "lblNumSampleWashes";
            // 
            // lblSampleWashesDelay
            // 
            resources.ApplyResources(this.lblSampleWashesDelay, "lblSampleWashesDelay");
            this.lblSampleWashesDelay.Name = "lblSampleWashesDelay";
            // 
            // lblSampleWashesDispSpeed
            // 
            resources.ApplyResources(this.lblSampleWashesDispSpeed, "lblSampleWashesDispSpeed");
            this.lblSampleWashesDispSpeed.Name = "lblSampleWashesDispSpeed";
            // 
            // lblSampleWashesVolume
            // 
            resources.ApplyResources(this.lblSampleWashesVolume, "lblSampleWashesVolume");
            this.lblSampleWashesVolume.Name = "lblSampleWashesVolume";
            // 
            // lblSampleWashesTurretPos
            // 
            resources.ApplyResources(this.lblSampleWashesTurretPos, "lblSampleWashesTurretPos");
            this.lblSampleWashesTurretPos.Name = "lblSampleWashesTurretPos";
            // 
            // lblSampleWashesInj
            // 
            resources.ApplyResources(this.lblSampleWashesInj, "lblSampleWashesInj");
            this.lblSampleWashesInj.Name = "lblSampleWashesInj";
            // 
            // lblSolvWashBottle
            // 
            resources.ApplyResources(this.lblSolvWashBottle, "lblSolvWashBottle");
            this.lblSolvWashBottle.Name = "lblSolvWashBottle";
            // 
            // txtSampleWashesOffset
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleWashesOffset, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSampleWashesOffset, true);
            this.txtSampleWashesOffset.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSampleWashesOffset, "txtSampleWashesOffset");
            this.qtyProvider.SetMaximumValue(this.txtSampleWashesOffset, 300D);
            this.qtyProvider.SetMinimumValue(this.txtSampleWashesOffset, -20D);
            this.txtSampleWashesOffset.Name = "txtSampleWashesOffset";
            this.qtyProvider.SetRawValue(this.txtSampleWashesOffset, double.NaN);
            this.txtSampleWashesOffset.Validated += new System.EventHandler(this.txtSampleWashesOffset_Validated);
            // 
            // txtSampleWashesDrawSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleWashesDrawSpeed, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSampleWashesDrawSpeed, true);
            this.txtSampleWashesDrawSpeed.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSampleWashesDrawSpeed, "txtSampleWashesDrawSpeed");
            this.qtyProvider.SetMaximumValue(this.txtSampleWashesDrawSpeed, 60000D);
            this.qtyProvider.SetMinimumValue(this.txtSampleWashesDrawSpeed, 1D);
            this.txtSampleWashesDrawSpeed.Name = "txtSampleWashesDrawSpeed";
            this.qtyProvider.SetRawValue(this.txtSampleWashesDrawSpeed, double.NaN);
            this.txtSampleWashesDrawSpeed.Validated += new System.EventHandler(this.txtSampleWashesDrawSpeed_Validated);
            // 
            // txtSampleWashesNumWashes
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleWashesNumWashes, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.txtSampleWashesNumWashes.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSampleWashesNumWashes, "txtSampleWashesNumWashes");
            this.qtyProvider.SetMaximumValue(this.txtSampleWashesNumWashes, 15D);
            this.qtyProvider.SetMinimumValue(this.txtSampleWashesNumWashes, 0D);
            this.txtSampleWashesNumWashes.Name = "txtSampleWashesNumWashes";
            this.txtSampleWashesNumWashes.Validated += new System.EventHandler(this.txtSampleWashesNumWashes_Validated);
            // 
            // txtSampleWashesDelay
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleWashesDelay, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSampleWashesDelay, true);
            this.txtSampleWashesDelay.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSampleWashesDelay, "txtSampleWashesDelay");
            this.qtyProvider.SetMaximumValue(this.txtSampleWashesDelay, 7D);
            this.qtyProvider.SetMinimumValue(this.txtSampleWashesDelay, 0D);
            this.txtSampleWashesDelay.Name = "txtSampleWashesDelay";
            this.qtyProvider.SetRawValue(this.txtSampleWashesDelay, double.NaN);
            this.txtSampleWashesDelay.Validated += new System.EventHandler(this.txtSampleWashesDelay_Validated);
            // 
            // txtSampleWashesDispSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleWashesDispSpeed, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSampleWashesDispSpeed, true);
            this.txtSampleWashesDispSpeed.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSampleWashesDispSpeed, "txtSampleWashesDispSpeed");
            this.qtyProvider.SetMaximumValue(this.txtSampleWashesDispSpeed, 60000D);
            this.qtyProvider.SetMinimumValue(this.txtSampleWashesDispSpeed, 1D);
            this.txtSampleWashesDispSpeed.Name = "txtSampleWashesDispSpeed";
            this.qtyProvider.SetRawValue(this.txtSampleWashesDispSpeed, double.NaN);
            this.txtSampleWashesDispSpeed.Validated += new System.EventHandler(this.txtSampleWashesDispSpeed_Validated);
            // 
            // txtSampleWashesVolume
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleWashesVolume, Agilent.Analytical.UIShared.UnitsTypes.Volume);
            this.qtyProvider.SetAllowEmpty(this.txtSampleWashesVolume, true);
            this.txtSampleWashesVolume.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSampleWashesVolume, "txtSampleWashesVolume");
            this.qtyProvider.SetMaximumValue(this.txtSampleWashesVolume, 100D);
            this.qtyProvider.SetMinimumValue(this.txtSampleWashesVolume, 0D);
            this.txtSampleWashesVolume.Name = "txtSampleWashesVolume";
            this.qtyProvider.SetRawValue(this.txtSampleWashesVolume, double.NaN);
            this.txtSampleWashesVolume.Validated += new System.EventHandler(this.txtSampleWashesVolume_Validated);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // tpcbDispenseTo
            // 
            this.tpcbDispenseTo.AllowPositionAB = false;
            this.tpcbDispenseTo.AllowPositionCurrentVial = true;
            this.tpcbDispenseTo.AllowPositionHome = false;
            this.tpcbDispenseTo.AllowPositionNoMove = false;
            this.tpcbDispenseTo.AlsConfig = null;
            this.tpcbDispenseTo.FormattingEnabled = true;
            resources.ApplyResources(this.tpcbDispenseTo, "tpcbDispenseTo");
            this.tpcbDispenseTo.Name = "tpcbDispenseTo";
            this.tpcbDispenseTo.Value = Agilent.Analytical.Als.InjectorProgramming.TurretPosition.T_Inject;
            this.tpcbDispenseTo.SelectedIndexChanged += new System.EventHandler(this.tpcbDispenseTo_SelectedIndexChanged);
            this.tpcbDispenseTo.Validated += new System.EventHandler(this.tpcbDispenseTo_Validated);
            // 
            // cboSampleWashesSolvBottle
            // 
            this.cboSampleWashesSolvBottle.AllowPositionAB = true;
            this.cboSampleWashesSolvBottle.AllowPositionCurrentVial = false;
            this.cboSampleWashesSolvBottle.AllowPositionHome = false;
            this.cboSampleWashesSolvBottle.AllowPositionNoMove = false;
            this.cboSampleWashesSolvBottle.AlsConfig = null;
            this.cboSampleWashesSolvBottle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampleWashesSolvBottle.FormattingEnabled = true;
            this.cboSampleWashesSolvBottle.Items.AddRange(new object[] {
            resources.GetString("cboSampleWashesSolvBottle.Items"),
            resources.GetString("cboSampleWashesSolvBottle.Items1"),
            resources.GetString("cboSampleWashesSolvBottle.Items2"),
            resources.GetString("cboSampleWashesSolvBottle.Items3"),
            resources.GetString("cboSampleWashesSolvBottle.Items4"),
            resources.GetString("cboSampleWashesSolvBottle.Items5"),
            resources.GetString("cboSampleWashesSolvBottle.Items6"),
            resources.GetString("cboSampleWashesSolvBottle.Items7"),
            resources.GetString("cboSampleWashesSolvBottle.Items8"),
            resources.GetString("cboSampleWashesSolvBottle.Items9"),
            resources.GetString("cboSampleWashesSolvBottle.Items10"),
            resources.GetString("cboSampleWashesSolvBottle.Items11"),
            resources.GetString("cboSampleWashesSolvBottle.Items12"),
            resources.GetString("cboSampleWashesSolvBottle.Items13"),
            resources.GetString("cboSampleWashesSolvBottle.Items14"),
            resources.GetString("cboSampleWashesSolvBottle.Items15"),
            resources.GetString("cboSampleWashesSolvBottle.Items16"),
            resources.GetString("cboSampleWashesSolvBottle.Items17"),
            resources.GetString("cboSampleWashesSolvBottle.Items18"),
            resources.GetString("cboSampleWashesSolvBottle.Items19"),
            resources.GetString("cboSampleWashesSolvBottle.Items20")});
            resources.ApplyResources(this.cboSampleWashesSolvBottle, "cboSampleWashesSolvBottle");
            this.cboSampleWashesSolvBottle.Name = "cboSampleWashesSolvBottle";
            this.cboSampleWashesSolvBottle.Value = Agilent.Analytical.Als.InjectorProgramming.TurretPosition.T_Inject;
            this.cboSampleWashesSolvBottle.SelectedIndexChanged += new System.EventHandler(this.cboSampleWashesSolvBottle_SelectedIndexChanged);
            this.cboSampleWashesSolvBottle.Validated += new System.EventHandler(this.cboSampleWashesSolvBottle_Validated);
            // 
            // cboTower
            // 
            this.cboTower.AlsConfig = ((Agilent.Analytical.Als.InjectorProgramming.AlsSamplePrepConfig)(resources.GetObject("cboTower.AlsConfig")));
            this.cboTower.FormattingEnabled = true;
            this.cboTower.Items.AddRange(new object[] {
            resources.GetString("cboTower.Items"),
            resources.GetString("cboTower.Items1")});
            resources.ApplyResources(this.cboTower, "cboTower");
            this.cboTower.Name = "cboTower";
            this.cboTower.Value = Agilent.Analytical.Als.InjectorProgramming.TowerLocation.Unknown;
            this.cboTower.SelectedIndexChanged += new System.EventHandler(this.cboTower_SelectedIndexChanged);
            this.cboTower.Validated += new System.EventHandler(this.cboSampleWashesInj_Validated);
            // 
            // SampleWashesSetpointsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tpcbDispenseTo);
            this.Controls.Add(this.cboSampleWashesSolvBottle);
            this.Controls.Add(this.lblSolvWashBottle);
            this.Controls.Add(this.txtSampleWashesOffset);
            this.Controls.Add(this.lblSampleWashesOffset);
            this.Controls.Add(this.txtSampleWashesDrawSpeed);
            this.Controls.Add(this.lblSampleWashesDrawSpeed);
            this.Controls.Add(this.txtSampleWashesNumWashes);
            this.Controls.Add(this.lblNumSampleWashes);
            this.Controls.Add(this.txtSampleWashesDelay);
            this.Controls.Add(this.lblSampleWashesDelay);
            this.Controls.Add(this.txtSampleWashesDispSpeed);
            this.Controls.Add(this.lblSampleWashesDispSpeed);
            this.Controls.Add(this.txtSampleWashesVolume);
            this.Controls.Add(this.lblSampleWashesVolume);
            this.Controls.Add(this.lblSampleWashesTurretPos);
            this.Controls.Add(this.cboTower);
            this.Controls.Add(this.lblSampleWashesInj);
            this.Name = "SampleWashesSetpointsControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSampleWashesOffset;
        private System.Windows.Forms.Label lblSampleWashesOffset;
        private System.Windows.Forms.TextBox txtSampleWashesDrawSpeed;
        private System.Windows.Forms.Label lblSampleWashesDrawSpeed;
        private System.Windows.Forms.TextBox txtSampleWashesNumWashes;
        private System.Windows.Forms.Label lblNumSampleWashes;
        private System.Windows.Forms.TextBox txtSampleWashesDelay;
        private System.Windows.Forms.Label lblSampleWashesDelay;
        private System.Windows.Forms.TextBox txtSampleWashesDispSpeed;
        private System.Windows.Forms.Label lblSampleWashesDispSpeed;
        private System.Windows.Forms.TextBox txtSampleWashesVolume;
        private System.Windows.Forms.Label lblSampleWashesVolume;
        private System.Windows.Forms.Label lblSampleWashesTurretPos;
        private System.Windows.Forms.Label lblSampleWashesInj;
        private TurretPositionComboBox cboSampleWashesSolvBottle;
        private System.Windows.Forms.Label lblSolvWashBottle;
        private TowerLocationComboBox cboTower;
        private Analytical.UIShared.QuantityProvider qtyProvider;
        private TurretPositionComboBox tpcbDispenseTo;


    }
}
