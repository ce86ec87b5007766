namespace CounterConfigurationEditor
{
    partial class CounterConfigurationEditor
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
            this.listAvailableCounters = new System.Windows.Forms.ListBox();
            this.listSelectedCounters = new System.Windows.Forms.ListBox();
            this.btnAddRemove = new System.Windows.Forms.Button();
            this.labelAvailableCounters = new System.Windows.Forms.Label();
            this.labelSelectedCounters = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listAvailableCounters
            // 
            this.listAvailableCounters.FormattingEnabled = true;
            this.listAvailableCounters.Location = new System.Drawing.Point(33, 53);
            this.listAvailableCounters.Name = "listAvailableCounters";
            this.listAvailableCounters.Size = new System.Drawing.Size(208, 212);
            this.listAvailableCounters.TabIndex = 0;
            this.listAvailableCounters.Click += new System.EventHandler(this.listAvailableCounters_Click);
            // 
            // listSelectedCounters
            // 
            this.listSelectedCounters.FormattingEnabled = true;
            this.listSelectedCounters.Location = new System.Drawing.Point(413, 53);
            this.listSelectedCounters.Name = "listSelectedCounters";
            this.listSelectedCounters.Size = new System.Drawing.Size(209, 212);
            this.listSelectedCounters.TabIndex = 1;
            this.listSelectedCounters.Click += new System.EventHandler(this.listSelectedCounters_Click);
            // 
            // btnAddRemove
            // 
            this.btnAddRemove.Location = new System.Drawing.Point(298, 138);
            this.btnAddRemove.Name = "btnAddRemove";
            this.btnAddRemove.Size = new System.Drawing.Size(75, 23);
            this.btnAddRemove.TabIndex = 2;
            this.btnAddRemove.Text = "button1";
            this.btnAddRemove.UseVisualStyleBackColor = true;
            this.btnAddRemove.Click += new System.EventHandler(this.btnAddRemove_Click);
            // 
            // labelAvailableCounters
            // 
            this.labelAvailableCounters.AutoSize = true;
            this.labelAvailableCounters.Location = new System.Drawing.Point(30, 28);
            this.labelAvailableCounters.Name = "labelAvailableCounters";
            this.labelAvailableCounters.Size = new System.Drawing.Size(98, 13);
            this.labelAvailableCounters.TabIndex = 3;
            this.labelAvailableCounters.Text = "Available Counters:";
            // 
            // labelSelectedCounters
            // 
            this.labelSelectedCounters.AutoSize = true;
            this.labelSelectedCounters.Location = new System.Drawing.Point(410, 28);
            this.labelSelectedCounters.Name = "labelSelectedCounters";
            this.labelSelectedCounters.Size = new System.Drawing.Size(97, 13);
            this.labelSelectedCounters.TabIndex = 4;
            this.labelSelectedCounters.Text = "Selected Counters:";
            // 
            // CounterConfigurationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSelectedCounters);
            this.Controls.Add(this.labelAvailableCounters);
            this.Controls.Add(this.btnAddRemove);
            this.Controls.Add(this.listSelectedCounters);
            this.Controls.Add(this.listAvailableCounters);
            this.Name = "CounterConfigurationEditor";
            this.Size = new System.Drawing.Size(661, 306);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listAvailableCounters;
        private System.Windows.Forms.ListBox listSelectedCounters;
        private System.Windows.Forms.Button btnAddRemove;
        private System.Windows.Forms.Label labelAvailableCounters;
        private System.Windows.Forms.Label labelSelectedCounters;
    }
}
