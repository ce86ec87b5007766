/*
 * A fixed-size dialog whose layout and text come from the form's resources. It holds a group box
 * containing a read-only text box and two radio buttons, plus two buttons and a check box.
 * InitializeComponent attaches no event handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using msconfig.net.Properties;

namespace msconfig.net
{
    public class FormMassSpecOptions : Form
    {
        private IContainer components;
        private TextBox textBoxDCPolarity;
        private GroupBox groupBox1;
        private RadioButton radioButtonNegativePolarity;
        private RadioButton radioButtonPositivePolarity;
        private Button button1;
        private Button button2;
        private CheckBox checkBoxCI;

        public FormMassSpecOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMassSpecOptions));
            this.textBoxDCPolarity = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonNegativePolarity = new System.Windows.Forms.RadioButton();
            this.radioButtonPositivePolarity = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBoxCI = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxDCPolarity
            // 
            resources.ApplyResources(this.textBoxDCPolarity, "textBoxDCPolarity");
            this.textBoxDCPolarity.Name = "textBoxDCPolarity";
            this.textBoxDCPolarity.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonNegativePolarity);
            this.groupBox1.Controls.Add(this.radioButtonPositivePolarity);
            this.groupBox1.Controls.Add(this.textBoxDCPolarity);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonNegativePolarity
            // 
            resources.ApplyResources(this.radioButtonNegativePolarity, "radioButtonNegativePolarity");
            this.radioButtonNegativePolarity.Name = "radioButtonNegativePolarity";
            this.radioButtonNegativePolarity.TabStop = true;
            this.radioButtonNegativePolarity.UseVisualStyleBackColor = true;
            // 
            // radioButtonPositivePolarity
            // 
            resources.ApplyResources(this.radioButtonPositivePolarity, "radioButtonPositivePolarity");
            this.radioButtonPositivePolarity.Name = "radioButtonPositivePolarity";
            this.radioButtonPositivePolarity.TabStop = true;
            this.radioButtonPositivePolarity.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // checkBoxCI
            // 
            resources.ApplyResources(this.checkBoxCI, "checkBoxCI");
            this.checkBoxCI.Name = "checkBoxCI";
            this.checkBoxCI.UseVisualStyleBackColor = true;
            // 
            // FormMassSpecOptions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBoxCI);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormMassSpecOptions";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
