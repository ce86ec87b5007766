namespace msconfig.net
{
    partial class PressureUnitsDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureUnitsDialog));
            this.groupBoxFL = new System.Windows.Forms.GroupBox();
            this.radioButtonFLkPa = new System.Windows.Forms.RadioButton();
            this.radioButtonFLPa = new System.Windows.Forms.RadioButton();
            this.radioButtonFLmbar = new System.Windows.Forms.RadioButton();
            this.radioButtonFLbar = new System.Windows.Forms.RadioButton();
            this.radioButtonFLmTorr = new System.Windows.Forms.RadioButton();
            this.groupBoxHV = new System.Windows.Forms.GroupBox();
            this.radioButtonHVkPa = new System.Windows.Forms.RadioButton();
            this.radioButtonHVPa = new System.Windows.Forms.RadioButton();
            this.radioButtonHVmbar = new System.Windows.Forms.RadioButton();
            this.radioButtonHVbar = new System.Windows.Forms.RadioButton();
            this.radioButtonHVTorr = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBoxFL.SuspendLayout();
            this.groupBoxHV.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFL
            // 
            this.groupBoxFL.Controls.Add(this.radioButtonFLkPa);
            this.groupBoxFL.Controls.Add(this.radioButtonFLPa);
            this.groupBoxFL.Controls.Add(this.radioButtonFLmbar);
            this.groupBoxFL.Controls.Add(this.radioButtonFLbar);
            this.groupBoxFL.Controls.Add(this.radioButtonFLmTorr);
            resources.ApplyResources(this.groupBoxFL, "groupBoxFL");
            this.groupBoxFL.Name = "groupBoxFL";
            this.groupBoxFL.TabStop = false;
            // 
            // radioButtonFLkPa
            // 
            resources.ApplyResources(this.radioButtonFLkPa, "radioButtonFLkPa");
            this.radioButtonFLkPa.Name = "radioButtonFLkPa";
            this.radioButtonFLkPa.TabStop = true;
            this.radioButtonFLkPa.UseVisualStyleBackColor = true;
            // 
            // radioButtonFLPa
            // 
            resources.ApplyResources(this.radioButtonFLPa, "radioButtonFLPa");
            this.radioButtonFLPa.Name = "radioButtonFLPa";
            this.radioButtonFLPa.TabStop = true;
            this.radioButtonFLPa.UseVisualStyleBackColor = true;
            // 
            // radioButtonFLmbar
            // 
            resources.ApplyResources(this.radioButtonFLmbar, "radioButtonFLmbar");
            this.radioButtonFLmbar.Name = "radioButtonFLmbar";
            this.radioButtonFLmbar.TabStop = true;
            this.radioButtonFLmbar.UseVisualStyleBackColor = true;
            // 
            // radioButtonFLbar
            // 
            resources.ApplyResources(this.radioButtonFLbar, "radioButtonFLbar");
            this.radioButtonFLbar.Name = "radioButtonFLbar";
            this.radioButtonFLbar.TabStop = true;
            this.radioButtonFLbar.UseVisualStyleBackColor = true;
            // 
            // radioButtonFLmTorr
            // 
            resources.ApplyResources(this.radioButtonFLmTorr, "radioButtonFLmTorr");
            this.radioButtonFLmTorr.Name = "radioButtonFLmTorr";
            this.radioButtonFLmTorr.TabStop = true;
            this.radioButtonFLmTorr.UseVisualStyleBackColor = true;
            // 
            // groupBoxHV
            // 
            this.groupBoxHV.Controls.Add(this.radioButtonHVkPa);
            this.groupBoxHV.Controls.Add(this.radioButtonHVPa);
            this.groupBoxHV.Controls.Add(this.radioButtonHVmbar);
            this.groupBoxHV.Controls.Add(this.radioButtonHVbar);
            this.groupBoxHV.Controls.Add(this.radioButtonHVTorr);
            resources.ApplyResources(this.groupBoxHV, "groupBoxHV");
            this.groupBoxHV.Name = "groupBoxHV";
            this.groupBoxHV.TabStop = false;
            // 
            // radioButtonHVkPa
            // 
            resources.ApplyResources(this.radioButtonHVkPa, "radioButtonHVkPa");
            this.radioButtonHVkPa.Name = "radioButtonHVkPa";
            this.radioButtonHVkPa.TabStop = true;
            this.radioButtonHVkPa.UseVisualStyleBackColor = true;
            // 
            // radioButtonHVPa
            // 
            resources.ApplyResources(this.radioButtonHVPa, "radioButtonHVPa");
            this.radioButtonHVPa.Name = "radioButtonHVPa";
            this.radioButtonHVPa.TabStop = true;
            this.radioButtonHVPa.UseVisualStyleBackColor = true;
            // 
            // radioButtonHVmbar
            // 
            resources.ApplyResources(this.radioButtonHVmbar, "radioButtonHVmbar");
            this.radioButtonHVmbar.Name = "radioButtonHVmbar";
            this.radioButtonHVmbar.TabStop = true;
            this.radioButtonHVmbar.UseVisualStyleBackColor = true;
            // 
            // radioButtonHVbar
            // 
            resources.ApplyResources(this.radioButtonHVbar, "radioButtonHVbar");
            this.radioButtonHVbar.Name = "radioButtonHVbar";
            this.radioButtonHVbar.TabStop = true;
            this.radioButtonHVbar.UseVisualStyleBackColor = true;
            // 
            // radioButtonHVTorr
            // 
            resources.ApplyResources(this.radioButtonHVTorr, "radioButtonHVTorr");
            this.radioButtonHVTorr.Name = "radioButtonHVTorr";
            this.radioButtonHVTorr.TabStop = true;
            this.radioButtonHVTorr.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // PressureUnitsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxHV);
            this.Controls.Add(this.groupBoxFL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PressureUnitsDialog";
            this.groupBoxFL.ResumeLayout(false);
            this.groupBoxFL.PerformLayout();
            this.groupBoxHV.ResumeLayout(false);
            this.groupBoxHV.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFL;
        private System.Windows.Forms.GroupBox groupBoxHV;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.RadioButton radioButtonFLkPa;
        private System.Windows.Forms.RadioButton radioButtonFLPa;
        private System.Windows.Forms.RadioButton radioButtonFLmbar;
        private System.Windows.Forms.RadioButton radioButtonFLbar;
        private System.Windows.Forms.RadioButton radioButtonFLmTorr;
        private System.Windows.Forms.RadioButton radioButtonHVkPa;
        private System.Windows.Forms.RadioButton radioButtonHVPa;
        private System.Windows.Forms.RadioButton radioButtonHVmbar;
        private System.Windows.Forms.RadioButton radioButtonHVbar;
        private System.Windows.Forms.RadioButton radioButtonHVTorr;
    }
}
