/*
 * A modal wizard that steps the user through three step controls (input parameters, calculator,
 * summary), stacked in panel3 with only the current one visible. All three are built around the
 * same WizardData object. The Previous, Next and Finish handlers move m_currentStep through
 * Navigator.navigatorIndex states. Each move tears down the current step, which calls ExtractData,
 * before setting up the next one, which calls SetupGui and shows it. Leaving step 3 writes Finish
 * into the shared Navigator and closes with OK, while Cancel writes Cancel. The Navigator also
 * carries the window location that is applied on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel.WizardSteps;
using Xml = Agilent.Analytical.GC7890.Utility;

namespace Agilent.Analytical.GC7890.GCModel
{
  public class dlgSolventElimWizard : Form
  {

    #region Data
    // the common data
    WizardData GCData;
    Navigator nData;

    // the user controls.
    ctlInputParamStep step1;
    ctlCalculatorStep step2;
    ctlSummaryStep step3;

    // the form state
    private Navigator.navigatorIndex m_currentStep;
    #endregion

    #region Default Constructors
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private Panel panel2;
    private Panel panel3;
    private PictureBox pictureBox1;
    private Button btnHelp;
    private Button btnCancel;
    private Button btnFinish;
    private Button btnNext;
    private Button btnPrevious;
    private Button btnLVIMethodHelp;
    private Label lblAgilentImageTitle;

    public dlgSolventElimWizard()
    {
      // This most likely will never get called..
      InitializeComponent();
    }

    #endregion

    #region Other Constructors
    // called from GC Method Editors page..
    public dlgSolventElimWizard(Navigator nd)
    {
      InitializeComponent();
      nData = new Navigator();
      nData = nd;
      // InitializeWizard must come after InitializeComponent because it adds the step controls to
      // panel3, which the designer code creates; GCData is not assigned on this path, so the steps
      // are built with null.
      InitializeWizard();
    }

    // called as a clients of a solvent vent calculator
    public dlgSolventElimWizard(WizardData gcd, Navigator nd)
    {
      InitializeComponent();
      GCData = new WizardData();
      GCData = gcd;
      nData = new Navigator();
      nData = nd;
      InitializeWizard();
    }

    #endregion

    #region Handle Events
    #region Navigation controls

    /// <summary>
    /// Layout is suspended on the form and all three panels while the docked step controls are
    /// added, then resumed before panel3 is set to fill the remaining client area.
    /// </summary>
    private void InitializeWizard()
    {
      panel1.SuspendLayout();
      panel2.SuspendLayout();
      panel3.SuspendLayout();
      this.SuspendLayout();

      // All three steps receive the same WizardData reference, so values extracted by one step are
      // what the next step sets up from.
      step1 = new ctlInputParamStep(GCData);
      step2 = new ctlCalculatorStep(GCData);
      step3 = new ctlSummaryStep(GCData);

      // order here is important, show window "0", before the rest are Visible = false
      step1.BackColor = System.Drawing.SystemColors.Window;
      step1.Dock = System.Windows.Forms.DockStyle.Fill;
      panel3.Controls.Add(step1);

      step2.Visible = false;
      step2.BackColor = System.Drawing.SystemColors.Window;
      step2.Dock = System.Windows.Forms.DockStyle.Fill;
      panel3.Controls.Add(step2);

      step3.Visible = false;
      step3.BackColor = System.Drawing.SystemColors.Window;
      step3.Dock = System.Windows.Forms.DockStyle.Fill;
      panel3.Controls.Add(step3);


      panel1.ResumeLayout(false);
      panel2.ResumeLayout(false);
      panel3.ResumeLayout(false);
      this.ResumeLayout(false);

      panel3.Dock = DockStyle.Fill;

      // start stepping
      m_currentStep = Navigator.navigatorIndex.Step1;
      // force the implicit Solvent list to be setup:
      step1.SolventList = step2.SolventList;
      // SetupStep1 hides and disables Previous, because step 1 is the first page.
      SetupStep1();
      panel3.Visible = true;
    }

    /// <summary>
    /// The Navigator is told Cancel so the caller that passed it in can see how the wizard ended;
    /// the designer also gives this button DialogResult.Cancel.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      nData.FormToShow = Navigator.navigatorIndex.Cancel;
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnPrevious_Click(object sender, EventArgs e)
    {
      switch (m_currentStep)
      {
        case Navigator.navigatorIndex.Step1:
          TeardownStep1();
          // Only the state changes to Cancel here; the form stays open.
          m_currentStep = Navigator.navigatorIndex.Cancel;

          break;
        case Navigator.navigatorIndex.Step2:
          // Going back from step 2 hides it and still extracts its data, so edits made there are
          // kept when returning to step 1.
          TeardownStep2(true);
          m_currentStep = Navigator.navigatorIndex.Step1;
          SetupStep1();

          break;
        case Navigator.navigatorIndex.Step3:
          TeardownStep3();
          m_currentStep = Navigator.navigatorIndex.Step2;
          SetupStep2();

          break;
        case Navigator.navigatorIndex.Finish:
          m_currentStep = Navigator.navigatorIndex.Cancel;
          break;
        case Navigator.navigatorIndex.Cancel:
          break;
        case Navigator.navigatorIndex.UnInitialized:
          break;
        default:
          break;
      }
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
      switch (m_currentStep)
      {
        case Navigator.navigatorIndex.Step1:
          TeardownStep1();
          m_currentStep = Navigator.navigatorIndex.Step2;
          SetupStep2();
          // copy solvent indexes
          step2.Solvent = step1.CurrentSolvent;
          break;

        case Navigator.navigatorIndex.Step2:
          // Passing false leaves step 2 on screen while the warning box may be shown; it is hidden
          // on either branch afterwards.
          TeardownStep2(false);
          // The validity message is requested only after step 2's data has been extracted; an
          // empty string goes straight to step 3, OK on the warning proceeds anyway, and Cancel
          // rebuilds step 2.
          string message = step3.GetValidityMessage();
          if (message != string.Empty)            
          {
            DialogResult result = System.Windows.Forms.MessageBox.Show(message, i18N.SVC_Warning, MessageBoxButtons.OKCancel);
            step2.Visible = false;
            if (result == DialogResult.OK)
            {
              m_currentStep = Navigator.navigatorIndex.Step3;
              SetupStep3();
            }
            else
            {
              m_currentStep = Navigator.navigatorIndex.Step2;
              SetupStep2();
            }
          }
          else
          {
            step2.Visible = false;
            m_currentStep = Navigator.navigatorIndex.Step3;
            SetupStep3();
          }

          break;

        // they want to finish...
        case Navigator.navigatorIndex.Step3:
          // Leaving step 3 records Finish in both the local state and the shared Navigator before
          // closing with OK.
          TeardownStep3();
          m_currentStep = Navigator.navigatorIndex.Finish;
          nData.FormToShow = Navigator.navigatorIndex.Finish;
          DialogResult = DialogResult.OK;
          this.Close();

        break;

        case Navigator.navigatorIndex.Finish:
          nData.FormToShow = Navigator.navigatorIndex.Finish;
          DialogResult = DialogResult.OK;
          this.Close();

       break;

        case Navigator.navigatorIndex.Cancel:
          break;
        case Navigator.navigatorIndex.UnInitialized:
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// From step 1 or step 2, Finish advances only one page, like Next, but from step 2 it skips
    /// the validity warning and hides step 2 during teardown.
    /// </summary>
    private void btnFinish_Click(object sender, EventArgs e)
    {
      switch (m_currentStep)
      {
        // candidate from shortcut, act on all..
        case Navigator.navigatorIndex.Step1:
          TeardownStep1();
          m_currentStep = Navigator.navigatorIndex.Step2;
          SetupStep2();
          step2.Solvent = step1.CurrentSolvent;
          break;

        // candidate from shortcut, act on all..
        case Navigator.navigatorIndex.Step2:
          TeardownStep2(true);
          m_currentStep = Navigator.navigatorIndex.Step3;
          SetupStep3();
          break;

        case Navigator.navigatorIndex.Step3:
          TeardownStep3();
          m_currentStep = Navigator.navigatorIndex.Finish;
          nData.FormToShow = Navigator.navigatorIndex.Finish;
          DialogResult = DialogResult.OK;
          this.Close();
          break;

        case Navigator.navigatorIndex.Finish:
        nData.FormToShow = Navigator.navigatorIndex.Finish;
        DialogResult = DialogResult.OK;
        this.Close();
 
        break;

        case Navigator.navigatorIndex.Cancel:
          break;
        case Navigator.navigatorIndex.UnInitialized:
          break;
        default:
          break;
      }
    }

    #endregion

    #region IHelp Control

    private void btnHelp_Click(object sender, EventArgs e)
    {
      HelpInfo.ShowDriverHelp("Acquisition/inlet/mm/wizard/Solvent_Elimination_Calculator_Wizard.htm");
    }

    private void btnLVIMethodHelp_Click(object sender, EventArgs e)
    {
      HelpInfo.ShowDriverHelp("Acquisition/inlet/mm/wizard/LVIMethodHelp.htm");
    }

    /// <summary>
    /// record logation upon close..
    /// </summary>
    private void SaveFormLocation()
    {
      // Stores the current position in the Navigator, which dlgSolventElimWizard_Load applies to
      // the form.
      nData.WindowLocation = this.Location;
    }

    /// <summary>
    /// Restore the window location after load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dlgSolventElimWizard_Load(object sender, EventArgs e)
    {
      System.Console.WriteLine("dlgSolventElimWizard_Load: Location is {0}", this.Location);
      // Setting Location during Load moves the form to the position held in the Navigator before
      // it is first shown.
      this.Location = nData.WindowLocation;
    }

    /// <summary>
    ///  Write the current location when the visibility changes
    /// </summary>
    private void dlgSolventElimWizard_VisibleChanged(object sender, EventArgs e)
    {
        System.Console.WriteLine("dlgSolventElimWizard_VisibleChanged: Location is {0}", this.Location);
    }

    #endregion

    #endregion

    #region Setup Teardown Functions

    private void SetupStep1()
    {
      // validate the setting...
      ShowPreviousButton(false);
      step1.SetupGui();
      step1.Visible = true;
    }

    private void TeardownStep1()
    {
      step1.ExtractData();
      step1.Visible = false;
    }

    private void SetupStep2()
    {
      ShowPreviousButton(true);
      // Next keeps its plain caption on step 2; SetupStep3 relabels it for the final
      // confirm-and-copy action.
      btnNext.Text = i18N.NEXT;

      // validate the setting...
      step2.SetupGui();
      step2.Visible = true;
    }

    /// <summary>
    /// HideUI is true for Previous and Finish, and false for Next so the page stays visible behind
    /// the warning box.
    /// </summary>
    private void TeardownStep2(bool HideUI)
    {
      if (HideUI)
        step2.Visible = false;

      step2.ExtractData();
    }

    private void SetupStep3()
    {
      ShowPreviousButton(true);
      btnNext.Text = i18N.ConfirmAndCopy;

      // validate the setting...
      step3.SetupGui();
      step3.Visible = true;
    }

    private void TeardownStep3()
    {
      step3.Visible = false;

      step3.ExtractData();
    }

    /// <summary>
    /// Enabled and Visible are set together so a hidden button cannot be activated.
    /// </summary>
    private void ShowPreviousButton(bool show)
    {
      btnPrevious.Enabled = show;
      btnPrevious.Visible = show;
    }

    private void ShowNextButton(bool show)
    {
      btnNext.Enabled = show;
      btnNext.Visible = show;
    }

    private void ShowFinishButton(bool show)
    {
      btnFinish.Enabled = show;
      btnFinish.Visible = show;
    }
    #endregion



    #region Utility Functions

    /// <summary>
    /// Starts from null, and appending a string to null yields that string: ("Vent", 5, "mL") gives
    /// "Vent 5 mL", and a null unit adds nothing. If value is null, ToString throws and the caught
    /// exception leaves the partial "label " as the result.
    /// </summary>
    public string Format_One_Param(string label, object value, string unit)
    {
      string result = null;
      try
      {
        result += label;
        result += " ";
        result += value.ToString();
        if (unit != null)
          result = result + " " + unit;
      }
      catch
      {  
        // Do nothing
      }
      return result;
    }

    /// <summary>
    /// Copies by serializing to an XML string and reading it back, so the clone is a new object
    /// graph holding only what that serialization carries.
    /// </summary>
    private WizardData CloneWizardData(WizardData theSource)
    {
      WizardData clone = new WizardData();

      string str = Xml.PutToXml( theSource );
      clone = Xml.GetFromXml<WizardData>(str);
      return clone;
    }

    #endregion

    /// <summary>
    /// Release any unmanaged resources used by this control
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// AcceptButton makes Enter press Next and CancelButton makes Escape press Cancel; with
    /// ControlBox off, the form has no title-bar close button.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgSolventElimWizard));
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnLVIMethodHelp = new System.Windows.Forms.Button();
        this.btnHelp = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnFinish = new System.Windows.Forms.Button();
        this.btnNext = new System.Windows.Forms.Button();
        this.btnPrevious = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.lblAgilentImageTitle = new System.Windows.Forms.Label();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.panel3 = new System.Windows.Forms.Panel();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.btnLVIMethodHelp);
        this.panel1.Controls.Add(this.btnHelp);
        this.panel1.Controls.Add(this.btnCancel);
        this.panel1.Controls.Add(this.btnFinish);
        this.panel1.Controls.Add(this.btnNext);
        this.panel1.Controls.Add(this.btnPrevious);
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        // 
        // btnLVIMethodHelp
        // 
        resources.ApplyResources(this.btnLVIMethodHelp, "btnLVIMethodHelp");
        this.btnLVIMethodHelp.Name = "btnLVIMethodHelp";
        this.btnLVIMethodHelp.UseVisualStyleBackColor = true;
        this.btnLVIMethodHelp.Click += new System.EventHandler(this.btnLVIMethodHelp_Click);
        // 
        // btnHelp
        // 
        resources.ApplyResources(this.btnHelp, "btnHelp");
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.UseVisualStyleBackColor = true;
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.btnCancel, "btnCancel");
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnFinish
        // 
        resources.ApplyResources(this.btnFinish, "btnFinish");
        this.btnFinish.Name = "btnFinish";
        this.btnFinish.UseVisualStyleBackColor = true;
        this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
        // 
        // btnNext
        // 
        resources.ApplyResources(this.btnNext, "btnNext");
        this.btnNext.Name = "btnNext";
        this.btnNext.UseVisualStyleBackColor = true;
        this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
        // 
        // btnPrevious
        // 
        resources.ApplyResources(this.btnPrevious, "btnPrevious");
        this.btnPrevious.Name = "btnPrevious";
        this.btnPrevious.UseVisualStyleBackColor = true;
        this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.lblAgilentImageTitle);
        this.panel2.Controls.Add(this.pictureBox1);
        resources.ApplyResources(this.panel2, "panel2");
        this.panel2.Name = "panel2";
        // 
        // lblAgilentImageTitle
        // 
        resources.ApplyResources(this.lblAgilentImageTitle, "lblAgilentImageTitle");
        this.lblAgilentImageTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(137)))), ((int)(((byte)(201)))));
        this.lblAgilentImageTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblAgilentImageTitle.Name = "lblAgilentImageTitle";
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(137)))), ((int)(((byte)(201)))));
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        // 
        // panel3
        // 
        this.panel3.BackColor = System.Drawing.SystemColors.Window;
        resources.ApplyResources(this.panel3, "panel3");
        this.panel3.Name = "panel3";
        // 
        // dlgSolventElimWizard
        // 
        this.AcceptButton = this.btnNext;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ControlBox = false;
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "dlgSolventElimWizard";
        this.ShowIcon = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Load += new System.EventHandler(this.dlgSolventElimWizard_Load);
        this.VisibleChanged += new System.EventHandler(this.dlgSolventElimWizard_VisibleChanged);
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);

    }
  }
}
