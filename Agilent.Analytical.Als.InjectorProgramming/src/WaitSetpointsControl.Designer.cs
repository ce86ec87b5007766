using System.ComponentModel;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using System.Drawing;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    partial class WaitSetpointsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label lblWaitTime;
        private QuantityProvider qtyProvider;
        private TextBox txtWaitTime;

        #region Required Designer methods...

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

        #endregion Required Designer methods...

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitSetpointsControl));
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.txtWaitTime = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.AccessibleDescription = null;
            this.lblWaitTime.AccessibleName = null;
            resources.ApplyResources(this.lblWaitTime, "lblWaitTime");
            this.lblWaitTime.Font = null;
            this.lblWaitTime.Name = "lblWaitTime";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            this.qtyProvider.SetA0_UnitsType(this.txtWaitTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            // 
            // txtWaitTime
            // 
            this.txtWaitTime.AccessibleDescription = null;
            this.txtWaitTime.AccessibleName = null;
            resources.ApplyResources(this.txtWaitTime, "txtWaitTime");
            this.txtWaitTime.BackgroundImage = null;
            this.txtWaitTime.Font = null;
            this.qtyProvider.SetMaximumValue(this.txtWaitTime, 100D);
            this.qtyProvider.SetMinimumValue(this.txtWaitTime, 0D);
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Validated += new System.EventHandler(this.txtWaitTime_Validated);
            // 
            // WaitSetpointsControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.txtWaitTime);
            this.Controls.Add(this.lblWaitTime);
            this.Font = null;
            this.Name = "WaitSetpointsControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
