using Agilent.Analytical.GC7890.GCModel;
namespace Agilent.Analytical.GC7890.GCModel
{
    partial class DetTCDInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblDetLocation;
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetTCDInfo));
            this.lblDetLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDetLocation
            // 
            resources.ApplyResources(this.lblDetLocation, "lblDetLocation");
            this.lblDetLocation.Name = "lblDetLocation";
            // 
            // DetTCDInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDetLocation);
            this.Name = "DetTCDInfo";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
