namespace Agilent.Analytical.Als.InjectorProgramming
{
    partial class InitializeSetpointsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitializeSetpointsControl));
            AlsSamplePrepConfig alsSamplePrepConfig1 = new AlsSamplePrepConfig();
            AlsSamplePrepConfig alsSamplePrepConfig2 = new AlsSamplePrepConfig();
            this.lblSampleWashesInj = new System.Windows.Forms.Label();
            this.lblSolvWashBottle = new System.Windows.Forms.Label();
            this.cboTurretPosition = new Agilent.Analytical.Als.InjectorProgramming.TurretPositionComboBox();
            this.cboTower = new Agilent.Analytical.Als.InjectorProgramming.TowerLocationComboBox();
            this.SuspendLayout();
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
            // cboTurretPosition
            // 
            this.cboTurretPosition.AllowPositionHome = false;
            this.cboTurretPosition.AllowPositionNoMove = false;
            this.cboTurretPosition.AlsConfig = alsSamplePrepConfig1;
            this.cboTurretPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTurretPosition, "cboTurretPosition");
            this.cboTurretPosition.FormattingEnabled = true;
            this.cboTurretPosition.Items.AddRange(new object[] {
            resources.GetString("cboTurretPosition.Items"),
            resources.GetString("cboTurretPosition.Items1"),
            resources.GetString("cboTurretPosition.Items2"),
            resources.GetString("cboTurretPosition.Items3"),
            resources.GetString("cboTurretPosition.Items4"),
            resources.GetString("cboTurretPosition.Items5"),
            resources.GetString("cboTurretPosition.Items6"),
            resources.GetString("cboTurretPosition.Items7"),
            resources.GetString("cboTurretPosition.Items8"),
            resources.GetString("cboTurretPosition.Items9"),
            resources.GetString("cboTurretPosition.Items10"),
            resources.GetString("cboTurretPosition.Items11"),
            resources.GetString("cboTurretPosition.Items12"),
            resources.GetString("cboTurretPosition.Items13"),
            resources.GetString("cboTurretPosition.Items14"),
            resources.GetString("cboTurretPosition.Items15"),
            resources.GetString("cboTurretPosition.Items16"),
            resources.GetString("cboTurretPosition.Items17"),
            resources.GetString("cboTurretPosition.Items18"),
            resources.GetString("cboTurretPosition.Items19"),
            resources.GetString("cboTurretPosition.Items20")});
            this.cboTurretPosition.Name = "cboTurretPosition";
            this.cboTurretPosition.Value = Agilent.Analytical.Als.InjectorProgramming.TurretPosition.T_Inject;
            this.cboTurretPosition.Validated += new System.EventHandler(this.cboSampleWashesSolvBottle_Validated);
            // 
            // cboTower
            // 
            this.cboTower.AlsConfig = alsSamplePrepConfig2;
            this.cboTower.FormattingEnabled = true;
            this.cboTower.Items.AddRange(new object[] {
            resources.GetString("cboTower.Items"),
            resources.GetString("cboTower.Items1")});
            resources.ApplyResources(this.cboTower, "cboTower");
            this.cboTower.Name = "cboTower";
            this.cboTower.Value = Agilent.Analytical.Als.InjectorProgramming.TowerLocation.Unknown;
            this.cboTower.Validated += new System.EventHandler(this.cboSampleWashesInj_Validated);
            // 
            // ctlInitializeSetpoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboTurretPosition);
            this.Controls.Add(this.lblSolvWashBottle);
            this.Controls.Add(this.cboTower);
            this.Controls.Add(this.lblSampleWashesInj);
            this.Name = "ctlInitializeSetpoints";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSampleWashesInj;
        private TurretPositionComboBox cboTurretPosition;
        private System.Windows.Forms.Label lblSolvWashBottle;
        private TowerLocationComboBox cboTower;
    }
}
