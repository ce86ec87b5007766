namespace Agilent.Analytical.Als.InjectorProgramming {
    partial class DoneSetpointsControl {

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoneSetpointsControl));
            AlsSamplePrepConfig als1 = new AlsSamplePrepConfig();
            this.lblSampleWashesInj = new System.Windows.Forms.Label();
            this.cboTower = new Agilent.Analytical.Als.InjectorProgramming.TowerLocationComboBox();
            this.SuspendLayout();
            // 
            // lblSampleWashesInj
            // 
            resources.ApplyResources(this.lblSampleWashesInj, "lblSampleWashesInj");
            this.lblSampleWashesInj.Name = "lblSampleWashesInj";
            // 
            // cboTower
            // 
            this.cboTower.AlsConfig = als1;
            this.cboTower.FormattingEnabled = true;
            this.cboTower.Items.AddRange(new object[] {
            resources.GetString("cboTower.Items"),
            resources.GetString("cboTower.Items1")});
            resources.ApplyResources(this.cboTower, "cboTower");
            this.cboTower.Name = "cboTower";
            this.cboTower.Value = Agilent.Analytical.Als.InjectorProgramming.TowerLocation.Unknown;
            this.cboTower.Validated += new System.EventHandler(this.cboSampleWashesInj_Validated);
            // 
            // ctlDoneSetpoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboTower);
            this.Controls.Add(this.lblSampleWashesInj);
            this.Name = "ctlDoneSetpoints";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSampleWashesInj;
        private TowerLocationComboBox cboTower;
    }
}
