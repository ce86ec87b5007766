/*
 * A modal dialog that shows a manufacturer-specified column length read-only and lets the user
 * enter an estimated length within ColCalMain.s_maxLengthAdjust of it. The constructor fills both
 * text boxes through the quantity provider. OK checks the entered value and closes with
 * DialogResult.OK only when it passes, leaving the accepted length in m_length for the caller.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class ColCalLength: Form
    {
        public double m_length = 0;
        private double m_man_spec_length = 0;

        public ColCalLength(double man_spec_length, double estLength)
        {
            InitializeComponent();
            qtyProvider.StartupBinding();
            // Both boxes hold raw values and display them through the provider scaled by 0.01.
            qtyProvider.SetDisplayMultiplier(tbEstLength, 0.01);
            qtyProvider.SetDisplayMultiplier(tbManSpecValue, 0.01);
            // These limits replace the designer's 0 to 1000 range. For example, a spec of 30 and
            // an adjustment of 5 give 25 to 35, and the lower bound is clamped at 0.
            qtyProvider.SetMaximumValue(tbEstLength, man_spec_length + ColCalMain.s_maxLengthAdjust);
            qtyProvider.SetMinimumValue(tbEstLength, Math.Max(0,man_spec_length - ColCalMain.s_maxLengthAdjust));
            m_man_spec_length = man_spec_length;
            // A zero estimate is treated as absent, so the field starts at the specified length.
            if (estLength==0)
                estLength=man_spec_length;
            m_length = estLength;
            qtyProvider.SetRawValue(tbManSpecValue,m_man_spec_length);
            qtyProvider.SetRawValue(tbEstLength, estLength);
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // m_length is assigned before validation, so a rejected entry stays in it if the
                // user then cancels.
                m_length = qtyProvider.GetRawValue(tbEstLength);
                double diff = Math.Abs(m_length - m_man_spec_length);
                // A value of zero or less is rejected even when it lies within the adjustment
                // range.
                if (diff > ColCalMain.s_maxLengthAdjust || m_length <= 0)
                {
                    MessageBox.Show(i18N.CAL_ERR_LengthMustBeWithin5M);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure to read the entered value is shown to the user, and the dialog stays
                // open.
                MessageBox.Show(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        #region Windows Form Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {           
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColCalLength));
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblManSpec = new System.Windows.Forms.Label();
            this.lblEstLength = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbManSpecValue = new System.Windows.Forms.TextBox();
            this.tbEstLength = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Name = "lblInstructions";
            // 
            // lblManSpec
            // 
            resources.ApplyResources(this.lblManSpec, "lblManSpec");
            this.lblManSpec.Name = "lblManSpec";
            // 
            // lblEstLength
            // 
            resources.ApplyResources(this.lblEstLength, "lblEstLength");
            this.lblEstLength.Name = "lblEstLength";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbManSpecValue
            // 
            this.tbManSpecValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbManSpecValue, "tbManSpecValue");
            this.tbManSpecValue.Name = "tbManSpecValue";
            this.tbManSpecValue.ReadOnly = true;
            this.tbManSpecValue.TabStop = false;
            this.qtyProvider.SetUnitsType(this.tbManSpecValue, UnitsTypes.ShortLengths);
            // 
            // tbEstLength
            // 
            resources.ApplyResources(this.tbEstLength, "tbEstLength");
            this.qtyProvider.SetMaximumValue(this.tbEstLength, 1000D);
            this.qtyProvider.SetMinimumValue(this.tbEstLength, 0D);
            this.tbEstLength.Name = "tbEstLength";
            this.qtyProvider.SetUnitsType(this.tbEstLength, UnitsTypes.ShortLengths);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ColCalLength
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tbManSpecValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblEstLength);
            this.Controls.Add(this.tbEstLength);
            this.Controls.Add(this.lblManSpec);
            this.Controls.Add(this.lblInstructions);
            this.Name = "ColCalLength";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion




        #endregion

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblManSpec;
        private System.Windows.Forms.TextBox tbEstLength;
        private System.Windows.Forms.Label lblEstLength;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private TextBox tbManSpecValue;
        private QuantityProvider qtyProvider;
	}
}
