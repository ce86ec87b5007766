/*
 * Shows a message in a read-only text box with up to three buttons, whose visibility, captions and
 * placement the constructor picks from a type number: 1 OK/Cancel, 2 and 3 a single centred
 * button, 4 Yes/No, 5 Yes/No/Cancel. Each click handler stores an integer code, read back through
 * Result, and closes the form. The positive and negative buttons also set DialogResult to OK and
 * Cancel, so a ShowDialog caller can use either value.
 */
namespace CommandProcessorEx
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Agilent.MassSpectrometry;

    using Agilent.MassSpectrometry.MSDChem;

    public class AlertDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxAlertMessage;

        private System.Windows.Forms.Button buttonPositive;
        private System.Windows.Forms.Button buttonCancel;

        private System.Windows.Forms.Button buttonNegative;

        /// <summary>
        /// Layout type set in the constructor; the click handlers read it again to choose the
        /// Result code, so it must not change after construction.
        /// </summary>
        private int m_iTypeNum;
        private System.Windows.Forms.Form hParent;
        /// <summary>
        /// Code returned by Result; it keeps its default 0 if the form closes without a button
        /// click, the same value Cancel gives.
        /// </summary>
        private int m_iReturnValue;

        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            ExactSpelling = true, EntryPoint = "Beep", SetLastError = true)]
        private static extern bool Beep(uint dwFreq, uint dwDuration);

        [DllImport("Kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            ExactSpelling = true, EntryPoint = "MessageBeep", SetLastError = true)]
        private static extern bool MessageBeep(uint uType);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertDlg));
            this.textBoxAlertMessage = new System.Windows.Forms.TextBox();
            this.buttonPositive = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNegative = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxAlertMessage
            // 
            resources.ApplyResources(this.textBoxAlertMessage, "textBoxAlertMessage");
            this.textBoxAlertMessage.Name = "textBoxAlertMessage";
            this.textBoxAlertMessage.ReadOnly = true;
            // 
            // buttonPositive
            // 
            resources.ApplyResources(this.buttonPositive, "buttonPositive");
            this.buttonPositive.Name = "buttonPositive";
            this.buttonPositive.UseVisualStyleBackColor = true;
            this.buttonPositive.Click += new System.EventHandler(this.buttonPositive_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNegative
            // 
            resources.ApplyResources(this.buttonNegative, "buttonNegative");
            this.buttonNegative.Name = "buttonNegative";
            this.buttonNegative.UseVisualStyleBackColor = true;
            this.buttonNegative.Click += new System.EventHandler(this.buttonNegative_Click);
            // 
            // AlertDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonNegative);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPositive);
            this.Controls.Add(this.textBoxAlertMessage);
            this.Name = "AlertDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Result codes: type 5 gives 2 for Yes, 1 for No and 0 for Cancel; every other type gives
        /// 1 for the positive button and 0 otherwise.
        /// </summary>
        public int Result
        {
            get
            {
                return m_iReturnValue;
            }
        }

        public AlertDlg(System.Windows.Forms.Form hParent, int iTypeNum, string strAlertText, string strTitle)
        {
            this.hParent = hParent;
            m_iTypeNum = iTypeNum;

            // The button fields are created here, so the type switch below must run after this
            // call.
            InitializeComponent();

            this.Text = strTitle;

            textBoxAlertMessage.Text = strAlertText;

            string strYes = Properties.Resources.IDS_YES ; 
            string strNo = Properties.Resources.IDS_NO;

            switch (m_iTypeNum)
            {
                case 1: // ok/cancel
                    // hide negative
                    buttonNegative.Hide();
                    break;

                case 2:
                case 3:
                    buttonNegative.Hide();
                    buttonCancel.Hide();
                    // Types 2 and 3 leave only the positive button, so it is moved to the
                    // horizontal middle.
                    CenterOKButton();
                    break;

                case 4: // yes/no
                    buttonPositive.Text = strYes;
                    buttonNegative.Text = strNo;
                    buttonCancel.Hide();
                    break;

                case 5: // yes/no/cancel
                    buttonPositive.Text = strYes;
                    buttonNegative.Text = strNo;

                    // reverse the bounds on the buttons
                    Rectangle rectCancel = buttonCancel.Bounds;
                    Rectangle rectNo = buttonNegative.Bounds;

                    buttonCancel.Bounds = rectNo;
                    buttonNegative.Bounds = rectCancel;
                    break;
            }
            this.Update();
        }

        private void CenterOKButton()
        {
            // The centre comes from the outer window width, e.g. a 300-wide window and a 75-wide
            // button give X = (300 - 75) / 2 = 112 with integer division; top and size are kept.
            System.Drawing.Rectangle rectThisWindow   = this.Bounds;
            System.Drawing.Rectangle rectButtonPositive = buttonPositive.Bounds;

            int iWndWidth = rectThisWindow.Width;
            int iOKWidth  = rectButtonPositive.Width;
            buttonPositive.Bounds = new System.Drawing.Rectangle(
                (iWndWidth - iOKWidth) / 2,
                rectButtonPositive.Top,
                iOKWidth,
                rectButtonPositive.Height);

            this.Update();
        }

        private void SetNotOKReturnValue(System.Windows.Forms.Button button)
        {
            // Yes / No / Cancel
            if (m_iTypeNum == 5 && buttonNegative == button)
            {
                m_iReturnValue = 1;
            }
                // Ok, Cancel or Yes, No
            else
            {
                m_iReturnValue = 0;
            }
        }

    
        /// <summary>
        /// Unlike the other two handlers, this one sets no DialogResult before closing.
        /// </summary>
        private void buttonCancel_Click(System.Object sender, System.EventArgs e)
        {
            SetNotOKReturnValue(buttonCancel);

            // hide the dialog; delete is done in the calling function
            this.Close();
        }

    
        private void buttonPositive_Click(System.Object sender, System.EventArgs e)
        {
            // Yes / No / Cancel
            if (m_iTypeNum == 5)
            {
                m_iReturnValue = 2;
            }
                // Ok, Cancel or Yes, No
            else
            {
                m_iReturnValue = 1;
            }

            DialogResult = DialogResult.OK;

            this.Close();
        }


        private void buttonNegative_Click(System.Object sender, System.EventArgs e)
        {
            SetNotOKReturnValue(buttonNegative);
            DialogResult = DialogResult.Cancel;

            // hide the dialog; delete is done in the calling function
            this.Close();
        }
    }
}
