namespace Agilent.Analytical.Als.InjectorProgramming
{
  partial class MoveVialSetpointsControl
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveVialSetpointsControl));
      this.lbMoveFromVial = new System.Windows.Forms.Label();
      this.lblMoveToPosition = new System.Windows.Forms.Label();
      this.labelInformation = new System.Windows.Forms.Label();
      this.labelSampleVials = new System.Windows.Forms.Label();
      this.cboFrom = new System.Windows.Forms.ComboBox();
      this.textFromVial = new System.Windows.Forms.TextBox();
      this.cboTo = new System.Windows.Forms.ComboBox();
      this.textToVial = new System.Windows.Forms.TextBox();
      this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
      this.textFromTurret = new System.Windows.Forms.TextBox();
      this.textToTurret = new System.Windows.Forms.TextBox();
      this.textToSeqVial = new System.Windows.Forms.TextBox();
      this.textFromSeqVial = new System.Windows.Forms.TextBox();
      this.labelFromOption = new System.Windows.Forms.Label();
      this.labelFromOptional = new System.Windows.Forms.Label();
      this.labelToOption = new System.Windows.Forms.Label();
      this.labelToOptional = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lbMoveFromVial
      // 
      this.lbMoveFromVial.AccessibleDescription = null;
      this.lbMoveFromVial.AccessibleName = null;
      resources.ApplyResources(this.lbMoveFromVial, "lbMoveFromVial");
      this.lbMoveFromVial.Font = null;
      this.lbMoveFromVial.Name = "lbMoveFromVial";
      // 
      // lblMoveToPosition
      // 
      this.lblMoveToPosition.AccessibleDescription = null;
      this.lblMoveToPosition.AccessibleName = null;
      resources.ApplyResources(this.lblMoveToPosition, "lblMoveToPosition");
      this.lblMoveToPosition.Font = null;
      this.lblMoveToPosition.Name = "lblMoveToPosition";
      // 
      // labelInformation
      // 
      this.labelInformation.AccessibleDescription = null;
      this.labelInformation.AccessibleName = null;
      resources.ApplyResources(this.labelInformation, "labelInformation");
      this.labelInformation.Font = null;
      this.labelInformation.Name = "labelInformation";
      // 
      // labelSampleVials
      // 
      this.labelSampleVials.AccessibleDescription = null;
      this.labelSampleVials.AccessibleName = null;
      resources.ApplyResources(this.labelSampleVials, "labelSampleVials");
      this.labelSampleVials.Font = null;
      this.labelSampleVials.Name = "labelSampleVials";
      // 
      // cboFrom
      // 
      this.cboFrom.AccessibleDescription = null;
      this.cboFrom.AccessibleName = null;
      resources.ApplyResources(this.cboFrom, "cboFrom");
      this.cboFrom.BackgroundImage = null;
      this.cboFrom.Font = null;
      this.cboFrom.FormattingEnabled = true;
      this.cboFrom.Name = "cboFrom";
      this.cboFrom.SelectedIndexChanged += new System.EventHandler(this.cboFrom_SelectedIndexChanged);
      // 
      // textFromVial
      // 
      this.qtyProvider.SetA0_UnitsType(this.textFromVial, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
      this.textFromVial.AccessibleDescription = null;
      this.textFromVial.AccessibleName = null;
      resources.ApplyResources(this.textFromVial, "textFromVial");
      this.textFromVial.BackgroundImage = null;
      this.textFromVial.Font = null;
      this.qtyProvider.SetMaximumValue(this.textFromVial, 150D);
      this.qtyProvider.SetMinimumValue(this.textFromVial, 1D);
      this.textFromVial.Name = "textFromVial";
      this.textFromVial.Validated += new System.EventHandler(this.textFromVial_Validated);
      // 
      // cboTo
      // 
      this.cboTo.AccessibleDescription = null;
      this.cboTo.AccessibleName = null;
      resources.ApplyResources(this.cboTo, "cboTo");
      this.cboTo.BackgroundImage = null;
      this.cboTo.Font = null;
      this.cboTo.FormattingEnabled = true;
      this.cboTo.Name = "cboTo";
      this.cboTo.SelectedIndexChanged += new System.EventHandler(this.cboTo_SelectedIndexChanged);
      // 
      // textToVial
      // 
      this.qtyProvider.SetA0_UnitsType(this.textToVial, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
      this.textToVial.AccessibleDescription = null;
      this.textToVial.AccessibleName = null;
      resources.ApplyResources(this.textToVial, "textToVial");
      this.textToVial.BackgroundImage = null;
      this.textToVial.Font = null;
      this.qtyProvider.SetMaximumValue(this.textToVial, 150D);
      this.qtyProvider.SetMinimumValue(this.textToVial, 1D);
      this.textToVial.Name = "textToVial";
      this.textToVial.Validated += new System.EventHandler(this.textToVial_Validated);
      // 
      // qtyProvider
      // 
      this.qtyProvider.Errors = null;
      this.qtyProvider.Tools = null;
      // 
      // textFromTurret
      // 
      this.qtyProvider.SetA0_UnitsType(this.textFromTurret, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
      this.textFromTurret.AccessibleDescription = null;
      this.textFromTurret.AccessibleName = null;
      resources.ApplyResources(this.textFromTurret, "textFromTurret");
      this.textFromTurret.BackgroundImage = null;
      this.textFromTurret.Font = null;
      this.qtyProvider.SetMaximumValue(this.textFromTurret, 3D);
      this.qtyProvider.SetMinimumValue(this.textFromTurret, 1D);
      this.textFromTurret.Name = "textFromTurret";
      this.textFromTurret.Validated += new System.EventHandler(this.textFromVial_Validated);
      // 
      // textToTurret
      // 
      this.qtyProvider.SetA0_UnitsType(this.textToTurret, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
      this.textToTurret.AccessibleDescription = null;
      this.textToTurret.AccessibleName = null;
      resources.ApplyResources(this.textToTurret, "textToTurret");
      this.textToTurret.BackgroundImage = null;
      this.textToTurret.Font = null;
      this.qtyProvider.SetMaximumValue(this.textToTurret, 3D);
      this.qtyProvider.SetMinimumValue(this.textToTurret, 1D);
      this.textToTurret.Name = "textToTurret";
      this.textToTurret.Validated += new System.EventHandler(this.textToVial_Validated);
      // 
      // textToSeqVial
      // 
      this.qtyProvider.SetA0_UnitsType(this.textToSeqVial, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
      this.textToSeqVial.AccessibleDescription = null;
      this.textToSeqVial.AccessibleName = null;
      this.qtyProvider.SetAllowEmpty(this.textToSeqVial, true);
      resources.ApplyResources(this.textToSeqVial, "textToSeqVial");
      this.textToSeqVial.BackColor = System.Drawing.SystemColors.Window;
      this.textToSeqVial.BackgroundImage = null;
      this.textToSeqVial.Font = null;
      this.qtyProvider.SetMaximumValue(this.textToSeqVial, 149D);
      this.qtyProvider.SetMinimumValue(this.textToSeqVial, 1D);
      this.textToSeqVial.Name = "textToSeqVial";
      this.qtyProvider.SetRawValue(this.textToSeqVial, double.NaN);
      this.textToSeqVial.Validated += new System.EventHandler(this.textToVial_Validated);
      // 
      // textFromSeqVial
      // 
      this.qtyProvider.SetA0_UnitsType(this.textFromSeqVial, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
      this.textFromSeqVial.AccessibleDescription = null;
      this.textFromSeqVial.AccessibleName = null;
      this.qtyProvider.SetAllowEmpty(this.textFromSeqVial, true);
      resources.ApplyResources(this.textFromSeqVial, "textFromSeqVial");
      this.textFromSeqVial.BackColor = System.Drawing.SystemColors.Window;
      this.textFromSeqVial.BackgroundImage = null;
      this.textFromSeqVial.Font = null;
      this.qtyProvider.SetMaximumValue(this.textFromSeqVial, 149D);
      this.qtyProvider.SetMinimumValue(this.textFromSeqVial, 1D);
      this.textFromSeqVial.Name = "textFromSeqVial";
      this.qtyProvider.SetRawValue(this.textFromSeqVial, double.NaN);
      this.textFromSeqVial.Validated += new System.EventHandler(this.textFromVial_Validated);
      // 
      // labelFromOption
      // 
      this.labelFromOption.AccessibleDescription = null;
      this.labelFromOption.AccessibleName = null;
      resources.ApplyResources(this.labelFromOption, "labelFromOption");
      this.labelFromOption.Font = null;
      this.labelFromOption.Name = "labelFromOption";
      // 
      // labelFromOptional
      // 
      this.labelFromOptional.AccessibleDescription = null;
      this.labelFromOptional.AccessibleName = null;
      resources.ApplyResources(this.labelFromOptional, "labelFromOptional");
      this.labelFromOptional.Font = null;
      this.labelFromOptional.Name = "labelFromOptional";
      // 
      // labelToOption
      // 
      this.labelToOption.AccessibleDescription = null;
      this.labelToOption.AccessibleName = null;
      resources.ApplyResources(this.labelToOption, "labelToOption");
      this.labelToOption.Font = null;
      this.labelToOption.Name = "labelToOption";
      // 
      // labelToOptional
      // 
      this.labelToOptional.AccessibleDescription = null;
      this.labelToOptional.AccessibleName = null;
      resources.ApplyResources(this.labelToOptional, "labelToOptional");
      this.labelToOptional.Font = null;
      this.labelToOptional.Name = "labelToOptional";
      // 
      // MoveVialSetpointsControl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.textFromSeqVial);
      this.Controls.Add(this.textToSeqVial);
      this.Controls.Add(this.textToTurret);
      this.Controls.Add(this.textFromTurret);
      this.Controls.Add(this.labelToOptional);
      this.Controls.Add(this.labelToOption);
      this.Controls.Add(this.labelFromOptional);
      this.Controls.Add(this.labelFromOption);
      this.Controls.Add(this.textToVial);
      this.Controls.Add(this.cboTo);
      this.Controls.Add(this.textFromVial);
      this.Controls.Add(this.cboFrom);
      this.Controls.Add(this.labelSampleVials);
      this.Controls.Add(this.labelInformation);
      this.Controls.Add(this.lblMoveToPosition);
      this.Controls.Add(this.lbMoveFromVial);
      this.Font = null;
      this.Name = "MoveVialSetpointsControl";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lbMoveFromVial;
    private System.Windows.Forms.Label lblMoveToPosition;
    private System.Windows.Forms.Label labelInformation;
    private System.Windows.Forms.Label labelSampleVials;
    private System.Windows.Forms.ComboBox cboFrom;
    private System.Windows.Forms.TextBox textFromVial;
    private System.Windows.Forms.ComboBox cboTo;
    private System.Windows.Forms.TextBox textToVial;
    private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
    private System.Windows.Forms.Label labelFromOption;
    private System.Windows.Forms.Label labelFromOptional;
    private System.Windows.Forms.Label labelToOption;
    private System.Windows.Forms.Label labelToOptional;
    private System.Windows.Forms.TextBox textFromTurret;
    private System.Windows.Forms.TextBox textToTurret;
    private System.Windows.Forms.TextBox textToSeqVial;
    private System.Windows.Forms.TextBox textFromSeqVial;
  }
}
