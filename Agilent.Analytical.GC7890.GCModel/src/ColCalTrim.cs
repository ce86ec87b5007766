/*
 * Form that asks how much length was trimmed from a column and works out the resulting length. The
 * constructor sets up the quantity provider for the three boxes, limits the trim entry, and shows
 * the manually specified and previous lengths, which the user cannot edit. On OK, the trim is
 * subtracted from the previous length and stored in the public m_length, and the form closes with
 * DialogResult.OK. The caller should read m_length only after that result, since Cancel leaves it
 * untouched.
 */
namespace Agilent.Analytical.GC7890.GCModel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.Analytical.UIShared;

    /// <summary>
    /// Dialog for entering the length trimmed from a column during calibration.
    /// </summary>
    public class ColCalTrim : Form
    {
        /// <summary>
        /// Container of the UI components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Cancel button.
        /// </summary>
        private Button btnCancel;

        /// <summary>
        /// OK button.
        /// </summary>
        private Button btnOk;

        /// <summary>
        /// Length trimmed label.
        /// </summary>
        private Label lblRemoved;

        /// <summary>
        /// Length trimmed value.
        /// </summary>
        private TextBox tbRemoved;

        /// <summary>
        /// Manually specified column length label.
        /// </summary>
        private Label lblManSpec;

        /// <summary>
        /// Instructions.
        /// </summary>
        private Label lblInstructions;

        /// <summary>
        /// Manually specified column length value.
        /// </summary>
        private TextBox tbManSpecValue;

        /// <summary>
        /// Previous column length label.
        /// </summary>
        private Label lblPrevLength;

        /// <summary>
        /// Previous column length value.
        /// </summary>
        private TextBox tbPrevLenValue;

        /// <summary>
        /// Quantity provider.
        /// </summary>
        private QuantityProvider qtyProvider;

        /// <summary>
        /// Length of column after calibration.
        /// </summary>
        public double m_length;

        /// <summary>
        /// Manually specified column length.
        /// </summary>
        private double m_man_spec_length;

        /// <summary>
        /// Column length prior to calibration.
        /// </summary>
        private double m_prev_length;

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="man_spec_length">Manually specified column length.</param>
        /// <param name="prev_length">Column length prior to calibration.</param>
        public ColCalTrim(double man_spec_length, double prev_length)
        {
            // This must run first, because it creates qtyProvider and the text boxes that every
            // later call here works on.
            this.InitializeComponent();
            this.qtyProvider.StartupBinding();

            // All three boxes get the same display multiplier, so the lengths on screen stay
            // comparable with one another.
            this.qtyProvider.SetDisplayMultiplier(this.tbManSpecValue, 0.01);
            this.qtyProvider.SetDisplayMultiplier(this.tbPrevLenValue, 0.01);
            this.qtyProvider.SetDisplayMultiplier(this.tbRemoved, 0.01);

            // The trim cannot exceed the man spec calibration length, the current column length
            //  or the maximum length adjustment.
            this.qtyProvider.SetMaximumValue(
                this.tbRemoved,
                Math.Min(Math.Min(man_spec_length, prev_length), ColCalMain.s_maxLengthAdjust));
            // These bounds replace the 1000 maximum and 0 minimum set by the designer code. For
            // example, with lengths 20 and 30 the trim is capped at 20, or lower if
            // s_maxLengthAdjust is smaller.
            this.qtyProvider.SetMinimumValue(this.tbRemoved, 0.0);

            this.m_man_spec_length = man_spec_length;
            // The previous length is kept as a field because the OK handler subtracts the trim
            // from it.
            this.m_prev_length = prev_length;
            this.qtyProvider.SetRawValue(this.tbManSpecValue, man_spec_length);
            this.qtyProvider.SetRawValue(this.tbPrevLenValue, prev_length);
            // The trim starts at zero, so pressing OK without editing leaves m_length equal to the
            // previous length.
            this.qtyProvider.SetRawValue(this.tbRemoved, 0.0);
        }

        /// <summary>
        /// On click of OK button.
        /// </summary>
        /// <param name="sender">Object raising event.</param>
        /// <param name="e">EventHandler object.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Update the column length.
            try
            {
                // The new length is the previous length minus the raw trim; for example, 30.0
                // minus 0.5 gives 29.5. If GetRawValue throws, the assignment never happens and
                // m_length keeps its old value.
                this.m_length = this.m_prev_length - 
                    this.qtyProvider.GetRawValue(this.tbRemoved);
            }
            catch (Exception exc)
            {
                // Notify user of problem (should be a FormatException) and
                //  do NOT close form.

                MessageBox.Show(exc.Message);
                // Returning here skips setting DialogResult, so the form stays open and the user
                // can correct the entry.
                return;
            }

            // Close the dialog returning OK to the user.
            this.DialogResult = DialogResult.OK;
            // OK is also the form's AcceptButton, so pressing Enter reaches this same path.
            this.Close();
        }

        //--------------------------------------------------------

        /// <summary>
        /// On click of Cancel button.
        /// </summary>
        /// <param name="sender">Object raising event.</param>
        /// <param name="e">EventHandler object.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close the dialog returning Cancel to the user.
            this.DialogResult = DialogResult.Cancel;
            // btnCancel is the form's CancelButton and has DialogResult Cancel in the designer
            // code, so pressing Escape ends with the same result.
            this.Close();
        }

        #region Windows Form Designer generated code

        //--------------------------------------------------------

        /// <summary>
        /// Dispose of resources in use.
        /// </summary>
        /// <param name="disposing">True to dispose managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds qtyProvider, which was constructed with this container, so
                // disposing it releases the provider as well.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        //--------------------------------------------------------

        /// <summary>
        /// Initialize components of the GUI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.
                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColCalTrim));
            
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblRemoved = new System.Windows.Forms.Label();
            this.tbRemoved = new System.Windows.Forms.TextBox();
            this.lblManSpec = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblPrevLength = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.tbManSpecValue = new System.Windows.Forms.TextBox();
            this.tbPrevLenValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblRemoved
            // 
            this.lblRemoved.AccessibleDescription = null;
            this.lblRemoved.AccessibleName = null;
            resources.ApplyResources(this.lblRemoved, "lblRemoved");
            this.lblRemoved.Font = null;
            this.lblRemoved.Name = "lblRemoved";
            // 
            // tbRemoved
            // 
            this.tbRemoved.AccessibleDescription = null;
            this.tbRemoved.AccessibleName = null;
            resources.ApplyResources(this.tbRemoved, "tbRemoved");
            this.tbRemoved.BackgroundImage = null;
            this.tbRemoved.Font = null;
            this.qtyProvider.SetMaximumValue(this.tbRemoved, 1000D);
            this.qtyProvider.SetMinimumValue(this.tbRemoved, 0D);
            this.tbRemoved.Name = "tbRemoved";
            this.qtyProvider.SetUnitsType(this.tbRemoved, UnitsTypes.LongLengths);
            // 
            // lblManSpec
            // 
            this.lblManSpec.AccessibleDescription = null;
            this.lblManSpec.AccessibleName = null;
            resources.ApplyResources(this.lblManSpec, "lblManSpec");
            this.lblManSpec.Font = null;
            this.lblManSpec.Name = "lblManSpec";
            // 
            // lblInstructions
            // 
            this.lblInstructions.AccessibleDescription = null;
            this.lblInstructions.AccessibleName = null;
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Font = null;
            this.lblInstructions.Name = "lblInstructions";
            // 
            // lblPrevLength
            // 
            this.lblPrevLength.AccessibleDescription = null;
            this.lblPrevLength.AccessibleName = null;
            resources.ApplyResources(this.lblPrevLength, "lblPrevLength");
            this.lblPrevLength.Font = null;
            this.lblPrevLength.Name = "lblPrevLength";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // tbManSpecValue
            // 
            this.tbManSpecValue.AccessibleDescription = null;
            this.tbManSpecValue.AccessibleName = null;
            resources.ApplyResources(this.tbManSpecValue, "tbManSpecValue");
            this.tbManSpecValue.BackgroundImage = null;
            this.tbManSpecValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbManSpecValue.Font = null;
            this.tbManSpecValue.Name = "tbManSpecValue";
            this.tbManSpecValue.ReadOnly = true;
            this.tbManSpecValue.TabStop = false;
            this.qtyProvider.SetUnitsType(this.tbManSpecValue, UnitsTypes.LongLengths);
            // 
            // tbPrevLenValue
            // 
            this.tbPrevLenValue.AccessibleDescription = null;
            this.tbPrevLenValue.AccessibleName = null;
            resources.ApplyResources(this.tbPrevLenValue, "tbPrevLenValue");
            this.tbPrevLenValue.BackgroundImage = null;
            this.tbPrevLenValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPrevLenValue.Font = null;
            this.tbPrevLenValue.Name = "tbPrevLenValue";
            this.tbPrevLenValue.ReadOnly = true;
            this.tbPrevLenValue.TabStop = false;
            this.qtyProvider.SetUnitsType(this.tbPrevLenValue, UnitsTypes.LongLengths);
            // 
            // ColCalTrim
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tbPrevLenValue);
            this.Controls.Add(this.tbManSpecValue);
            this.Controls.Add(this.lblPrevLength);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblRemoved);
            this.Controls.Add(this.tbRemoved);
            this.Controls.Add(this.lblManSpec);
            this.Controls.Add(this.lblInstructions);
            this.Font = null;
            this.Icon = null;
            this.Name = "ColCalTrim";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
