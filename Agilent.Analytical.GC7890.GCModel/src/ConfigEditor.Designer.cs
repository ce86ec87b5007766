namespace Agilent.Analytical.GC7890.GCModel
{
    partial class ConfigEditor
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Settings != null && ! ReadOnlyMode)
                {
                    PersistSettings();
                }

                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigEditor));
            this.lblReadOnly = new System.Windows.Forms.Label();
            this.tabConfig = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReadOnly
            // 
            resources.ApplyResources(this.lblReadOnly, "lblReadOnly");
            this.lblReadOnly.BackColor = System.Drawing.SystemColors.Info;
            this.lblReadOnly.Name = "lblReadOnly";
            // 
            // tabConfig
            // 
            resources.ApplyResources(this.tabConfig, "tabConfig");
            this.tabConfig.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.tabConfig.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabConfig.Name = "tabConfig";
            // 
            // ConfigEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblReadOnly);
            this.Controls.Add(this.tabConfig);
            this.Name = "ConfigEditor";
            ((System.ComponentModel.ISupportInitialize)(this.tabConfig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblReadOnly;
        private DevExpress.XtraTab.XtraTabControl tabConfig;
        private string m_xmlEnteringConfig;
    }
}
