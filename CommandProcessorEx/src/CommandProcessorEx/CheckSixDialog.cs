/*
 * Shows a modal dialog with up to six labelled check boxes and up to three caller-named buttons,
 * driven by an INPUTSIXDATA and a caller-supplied bool array. The constructor builds the controls,
 * fills texts and initial check states, hides unused rows and buttons, then shrinks the form to
 * the rows in use and widens it for the longest label. Resize events keep the visible check boxes
 * as wide as the form once initialization is flagged. A button click copies the check states back
 * into the same bool array, records the button number (1 to 3) in the INPUTSIXDATA and closes the
 * form; GetResult reads the array afterwards.
 */
namespace CommandProcessorEx
{
    #region using statements

    using System.Drawing;

    #endregion using statements

    public class CheckSixDialog : System.Windows.Forms.Form
    {
        #region CheckSixDialog designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region variables

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;

        #endregion variables

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckSixDialog));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CheckSixDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Name = "CheckSixDialog";
            this.Resize += new System.EventHandler(this.OnSize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion CheckSixDialog designer

        /// <summary>
        /// Constructor.
        /// </summary>
        public CheckSixDialog(INPUTSIXDATA c6d, bool[] dResult, string strTitle)
        {
            // Fields are stored before InitializeComponent so the resize handler and helpers can
            // read them, and m_bInitialized is set only after it, so Resize events raised while
            // resources are applied return early in OnSize.
            m_c6d = c6d;
            m_Result = dResult;
            m_Title= strTitle;
            InitializeComponent();
            m_bInitialized = true;
            // Order matters: InitCheckSix sets texts and may widen the form (which now reaches
            // OnSize), then unused rows are hidden and the form is shortened before it is
            // centered.
            InitCheckSix();
            HideCheckSixWindows();
            HideExtraCheckSixRows();
            CenterToParent();

            // Set the Accept and Cancel buttons
            string whatever = Properties.Resources.IDS_INPUT6_OK;
            // Button texts come from the caller, so the Accept and Cancel keys are matched by a
            // case-insensitive text compare against the OK and Cancel resource strings; if several
            // buttons match, the last one checked wins.
            if (string.Compare(button1.Text, whatever,true) == 0)
            {
                AcceptButton = button1;
            }
            if (string.Compare(button2.Text, whatever, true) == 0)
            {
                AcceptButton = button2;
            }
            if (string.Compare(button3.Text, whatever, true) == 0)
            {
                AcceptButton = button3;
            }

            whatever = Properties.Resources.IDS_INPUT6_CANCEL;
            if (string.Compare(button1.Text, whatever, true) == 0)
            {
                CancelButton = button1;
            }
            if (string.Compare(button2.Text, whatever, true) == 0)
            {
                CancelButton = button2;
            }
            if (string.Compare(button3.Text, whatever, true) == 0)
            {
                CancelButton = button3;
            }
        }

        /// <summary>
        /// helper functions
        /// </summary>
        private void HideExtraCheckSixRows()
        {
            // Rows are taken to be one check-box height plus 2 pixels apart, so each unused row
            // moves the buttons up and shrinks the form by that much. Example: height 17 and Count
            // 4 give -19 * 2 = -38. A Count of 6 gives 0 and leaves the layout alone.
            Rectangle r = checkBox1.Bounds;
            int magic = -r.Height;
            magic -= 2;

            magic *= 6 - m_c6d.Count;
            ShiftWindow(button1, magic, true);
            ShiftWindow(button2, magic, true);
            ShiftWindow(button3, magic, true);
            ShiftWindow(buttonHelp, magic, true);
            Height += magic;
        }

        /// <summary>
        /// Moves a button by magic pixels, down or up when bVertically is true, otherwise sideways;
        /// a negative value moves it up or left.
        /// </summary>
        private  void ShiftWindow(System.Windows.Forms.Button ID, int magic, bool bVertically)
        {
            Rectangle r = ID.Bounds;
            if (bVertically)
            {
                r.Offset(0, magic);
            }
            else
            {
                r.Offset(magic, 0);
            }
            ID.Bounds = r;
            Update();
        }

        /// <summary>
        /// Initialize CheckSixDialog.
        /// </summary>
        void InitCheckSix()
        {
            INPUTSIXDATA bsargs = m_c6d;
            Text = m_Title;
            // Buttons[0] and Buttons[1] are indexed without a length check, while a third entry is
            // optional; an empty string hides that button.
            if (bsargs.Buttons[0].Length > 0)
            {
                button1.Text = bsargs.Buttons[0];
            }
            else
            {
                button1.Hide();
            }
            if (bsargs.Buttons[1].Length > 0)
            {
                button2.Text = bsargs.Buttons[1];
            }
            else
            {
                button2.Hide();
            }

            if (bsargs.Buttons.Length > 2 && bsargs.Buttons[2].Length > 0)
            {
                button3.Text = bsargs.Buttons[2];
            }
            else
            {
                button3.Hide();
            }

            // A HelpId of 0 means no help, so the Help button is removed.
            if (0 == bsargs.HelpId)
            {
                buttonHelp.Hide();
            }


            // Each case falls through with goto to the next lower one, so Count n fills check
            // boxes n down to 1 from Labels and m_Result. A Count outside 1 to 6 leaves every box
            // untouched.
            switch (bsargs.Count)
            {
                case 6:
                    checkBox6.Text = bsargs.Labels[5];
                    checkBox6.Checked = m_Result[5];
                    goto case 5;
                case 5:
                    checkBox5.Text = bsargs.Labels[4];
                    checkBox5.Checked = m_Result[4];
                    goto case 4;
                case 4:
                    checkBox4.Text = bsargs.Labels[3];
                    checkBox4.Checked = m_Result[3];
                    goto case 3;
                case 3:
                    checkBox3.Text = bsargs.Labels[2];
                    checkBox3.Checked = m_Result[2];
                    goto case 2;
                case 2:
                    checkBox2.Text = bsargs.Labels[1];
                    checkBox2.Checked = m_Result[1];
                    goto case 1;
                case 1:
                    checkBox1.Text = bsargs.Labels[0];
                    checkBox1.Checked = m_Result[0];
                    break;
                default:
                    break;
            }
            int i, w = 0;
            int width;
            System.Windows.Forms.CheckBox ID = checkBox1;
            System.Drawing.Graphics gr = ID.CreateGraphics();
            System.Drawing.Font font = ID.Parent.Font;
            System.Drawing.SizeF len = gr.MeasureString(ID.Text, font);

            // Finds the widest label in pixels with the parent font, rounded; the measurement of
            // checkBox1's text above is overwritten by the first pass of this loop.
            for (i = 0; i < bsargs.Count; ++i)
            {
                len = gr.MeasureString(bsargs.Labels[i], font);
                if (len.Width > w)
                         w = (int)System.Math.Round(len.Width);
            }
            const int EXTRAWIDTH = 10;
            w += EXTRAWIDTH;
            Rectangle rChk = ID.Bounds;
            Rectangle rThis = this.Bounds;
            // The form is only ever widened, by how much the widest label plus 10 exceeds
            // checkBox1. Example: widest 150.4 becomes 150 and then 160; with a check box 120
            // wide, the form grows by 40, which raises Resize and reaches OnSize.
            width = w - rChk.Width;
            if (width > 0)
            {
                rThis.Width += width;
                Bounds = rThis;
            }
        }

        /// <summary>
        /// Keeps each visible check box 20 pixels narrower than the form, using the same
        /// fall-through as InitCheckSix so only boxes 1 to Count are resized.
        /// </summary>
        private void OnSize(object sender, System.EventArgs e)
        {
            if (!m_bInitialized)
                return;
            INPUTSIXDATA pData = m_c6d;
            
            Rectangle r = Bounds;

            switch (pData.Count)
            {
                case 6:
                    checkBox6.Width = r.Width - 20;
                    goto case 5;
                case 5:
                    checkBox5.Width = r.Width - 20;
                    goto case 4;
                case 4:
                    checkBox4.Width = r.Width - 20;
                    goto case 3;
                case 3:
                    checkBox3.Width = r.Width - 20;
                    goto case 2;
                case 2:
                    checkBox2.Width = r.Width - 20;
                    goto case 1;
                case 1:
                    checkBox1.Width = r.Width - 20;
                    break;
                default:
                    break;
            }
         }

        /// <summary>
        /// Falls through upward: Count 2 hides boxes 3 to 6, Count 5 hides only box 6. Count 6 or
        /// any value outside 1 to 6 hides none.
        /// </summary>
        private void HideCheckSixWindows()
        {
            switch (m_c6d.Count)
            {
                case 1:
                    checkBox2.Hide();
                    goto case 2;
                case 2:
                    checkBox3.Hide();
                    goto case 3;
                case 3:
                    checkBox4.Hide();
                    goto case 4;
                case 4:
                    checkBox5.Hide();
                    goto case 5;
                case 5:
                    checkBox6.Hide();
                    break;
                case 6:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the first Count check states back into m_Result. That array is the one the caller
        /// passed in, so the caller sees these values; entries past Count keep their old values.
        /// </summary>
        private void RetrieveCheckStates()
        {
            int iCount = m_c6d.Count;

            switch (iCount)
            {
                case 6:
                    m_Result[5] = checkBox6.Checked;
                    goto case 5;
                case 5:
                    m_Result[4] = checkBox5.Checked;
                    goto case 4;
                case 4:
                    m_Result[3] = checkBox4.Checked;
                    goto case 3;
                case 3:
                    m_Result[2] = checkBox3.Checked;
                    goto case 2;
                case 2:
                    m_Result[1] = checkBox2.Checked;
                    goto case 1;
                case 1:
                    m_Result[0] = checkBox1.Checked;
                    goto default;
                default:
                    break;
            }
        }
        
        /// Button events
        private void button1_Click(object sender, System.EventArgs e)
        {
            RetrieveCheckStates();
            // Records which button closed the dialog. Closing the form any other way skips this
            // and RetrieveCheckStates.
            this.m_c6d.Button = 1;
            Close();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            RetrieveCheckStates();
            this.m_c6d.Button = 2;
            Close();
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            RetrieveCheckStates();
            this.m_c6d.Button = 3;
            Close();
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Shows only the numeric help id in a message box; the help file in INPUTSIXDATA is
            // not used here.
            System.Windows.Forms.MessageBox.Show(string.Format("Help {0}", m_c6d.HelpId));
        }

        /// <summary>
        /// Clamps the index into 0 to 5 instead of throwing, so GetResult(9) returns m_Result[5];
        /// the array must still have six entries for that to work.
        /// </summary>
        public bool GetResult(int index)
        {
            if (index < 0) index = 0;
            if (index > 5) index = 5;
            return m_Result[index];
        }

        #region private variables

        /// <summary>
        /// Shared with the caller. Count, Labels, Buttons and HelpId are read from it, and Button
        /// is written on close.
        /// </summary>
        private INPUTSIXDATA m_c6d;
        private bool[] m_Result;
        private string m_Title;
       
        /// <summary>
        /// False until InitializeComponent has returned; gates OnSize.
        /// </summary>
        bool m_bInitialized;
        #endregion
    }
}
