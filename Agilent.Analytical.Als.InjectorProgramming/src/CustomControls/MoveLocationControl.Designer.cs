namespace Agilent.Analytical.Als.InjectorProgramming.CustomControls
{
    partial class MoveLocationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveLocationControl));
            this.comboLocationType = new System.Windows.Forms.ComboBox();
            this.labelOption = new System.Windows.Forms.Label();
            this.textOption = new System.Windows.Forms.TextBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboLocationType
            // 
            resources.ApplyResources(this.comboLocationType, "comboLocationType");
            this.comboLocationType.FormattingEnabled = true;
            this.comboLocationType.Name = "comboLocationType";
            this.comboLocationType.SelectedIndexChanged += new System.EventHandler(this.comboLocationType_SelectedIndexChanged);
            // 
            // labelOption
            // 
            resources.ApplyResources(this.labelOption, "labelOption");
            this.labelOption.Name = "labelOption";
            // 
            // textOption
            // 
            resources.ApplyResources(this.textOption, "textOption");
            this.textOption.Name = "textOption";
            // 
            // labelHint
            // 
            resources.ApplyResources(this.labelHint, "labelHint");
            this.labelHint.Name = "labelHint";
            // 
            // MoveLocationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.textOption);
            this.Controls.Add(this.labelOption);
            this.Controls.Add(this.comboLocationType);
            this.Name = "MoveLocationControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboLocationType;
        private System.Windows.Forms.Label labelOption;
        private System.Windows.Forms.TextBox textOption;
        private System.Windows.Forms.Label labelHint;
    }
}
