#pragma warning disable 1591
namespace Agilent.Analytical.Als.InjectorProgramming
{
	partial class LoadSetpointsControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadSetpointsControl));
			this.lblLoadFromInj = new System.Windows.Forms.Label();
			this.lblLoadAirGap = new System.Windows.Forms.Label();
			this.lblLoadSyringePos = new System.Windows.Forms.Label();
			this.lblLoadFromTurretPos = new System.Windows.Forms.Label();
			this.lblLoadPlungerMode = new System.Windows.Forms.Label();
			this.lblLoadPlungerVolume = new System.Windows.Forms.Label();
			this.txtLoadSyringeOffset = new System.Windows.Forms.TextBox();
			this.lblLoadSyringeOffset = new System.Windows.Forms.Label();
			this.txtLoadPlungerSpeed = new System.Windows.Forms.TextBox();
			this.lblLoadPlungerSpeed = new System.Windows.Forms.Label();
			this.txtLoadDelay = new System.Windows.Forms.TextBox();
			this.lblLoadDelay = new System.Windows.Forms.Label();
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
			this.txtLoadAirGap = new System.Windows.Forms.TextBox();
			this.txtLoadPlungerVol = new System.Windows.Forms.TextBox();
			this.cboLoadPlungerMode = new System.Windows.Forms.ComboBox();
			this.cboSyringePosition = new System.Windows.Forms.ComboBox();
			this.cboLoadFromTurretPos = new Agilent.Analytical.Als.InjectorProgramming.TurretPositionComboBox();
			this.cboTower = new Agilent.Analytical.Als.InjectorProgramming.TowerLocationComboBox();
			this.SuspendLayout();
			// 
			// lblLoadFromInj
			// 
			resources.ApplyResources(this.lblLoadFromInj, "lblLoadFromInj");
			this.lblLoadFromInj.Name = "lblLoadFromInj";
			// 
			// lblLoadAirGap
			// 
			resources.ApplyResources(this.lblLoadAirGap, "lblLoadAirGap");
			this.lblLoadAirGap.Name = "lblLoadAirGap";
			// 
			// lblLoadSyringePos
			// 
			resources.ApplyResources(this.lblLoadSyringePos, "lblLoadSyringePos");
			this.lblLoadSyringePos.Name = "lblLoadSyringePos";
			// 
			// lblLoadFromTurretPos
			// 
			resources.ApplyResources(this.lblLoadFromTurretPos, "lblLoadFromTurretPos");
			this.lblLoadFromTurretPos.Name = "lblLoadFromTurretPos";
			// 
			// lblLoadPlungerMode
			// 
			resources.ApplyResources(this.lblLoadPlungerMode, "lblLoadPlungerMode");
			this.lblLoadPlungerMode.Name = "lblLoadPlungerMode";
			// 
			// lblLoadPlungerVolume
			// 
			resources.ApplyResources(this.lblLoadPlungerVolume, "lblLoadPlungerVolume");
			this.lblLoadPlungerVolume.Name = "lblLoadPlungerVolume";
			// 
			// txtLoadSyringeOffset
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtLoadSyringeOffset, global::Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			this.qtyProvider.SetAllowEmpty(this.txtLoadSyringeOffset, true);
			this.txtLoadSyringeOffset.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtLoadSyringeOffset, "txtLoadSyringeOffset");
			this.qtyProvider.SetMaximumValue(this.txtLoadSyringeOffset, 300D);
			this.qtyProvider.SetMinimumValue(this.txtLoadSyringeOffset, -20D);
			this.txtLoadSyringeOffset.Name = "txtLoadSyringeOffset";
			this.qtyProvider.SetRawValue(this.txtLoadSyringeOffset, double.NaN);
			this.txtLoadSyringeOffset.Validated += new System.EventHandler(this.txtLoadSyringeOffset_Validated);
			// 
			// lblLoadSyringeOffset
			// 
			resources.ApplyResources(this.lblLoadSyringeOffset, "lblLoadSyringeOffset");
			this.lblLoadSyringeOffset.Name = "lblLoadSyringeOffset";
			// 
			// txtLoadPlungerSpeed
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtLoadPlungerSpeed, global::Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			this.qtyProvider.SetAllowEmpty(this.txtLoadPlungerSpeed, true);
			this.txtLoadPlungerSpeed.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtLoadPlungerSpeed, "txtLoadPlungerSpeed");
			this.qtyProvider.SetMaximumValue(this.txtLoadPlungerSpeed, 6000D);
			this.qtyProvider.SetMinimumValue(this.txtLoadPlungerSpeed, 1D);
			this.txtLoadPlungerSpeed.Name = "txtLoadPlungerSpeed";
			this.qtyProvider.SetRawValue(this.txtLoadPlungerSpeed, double.NaN);
			this.txtLoadPlungerSpeed.Validated += new System.EventHandler(this.txtLoadPlungerSpeed_Validated);
			// 
			// lblLoadPlungerSpeed
			// 
			resources.ApplyResources(this.lblLoadPlungerSpeed, "lblLoadPlungerSpeed");
			this.lblLoadPlungerSpeed.Name = "lblLoadPlungerSpeed";
			// 
			// txtLoadDelay
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtLoadDelay, global::Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			this.qtyProvider.SetAllowEmpty(this.txtLoadDelay, true);
			this.txtLoadDelay.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtLoadDelay, "txtLoadDelay");
			this.qtyProvider.SetMaximumValue(this.txtLoadDelay, 30000D);
			this.qtyProvider.SetMinimumValue(this.txtLoadDelay, 0D);
			this.txtLoadDelay.Name = "txtLoadDelay";
			this.qtyProvider.SetRawValue(this.txtLoadDelay, double.NaN);
			this.txtLoadDelay.Validated += new System.EventHandler(this.txtLoadDelay_Validated);
			// 
			// lblLoadDelay
			// 
			resources.ApplyResources(this.lblLoadDelay, "lblLoadDelay");
			this.lblLoadDelay.Name = "lblLoadDelay";
			// 
			// qtyProvider
			// 
			this.qtyProvider.Errors = null;
			this.qtyProvider.Tools = null;
			// 
			// txtLoadAirGap
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtLoadAirGap, global::Agilent.Analytical.UIShared.UnitsTypes.Volume);
			resources.ApplyResources(this.txtLoadAirGap, "txtLoadAirGap");
			this.qtyProvider.SetMaximumValue(this.txtLoadAirGap, 100D);
			this.qtyProvider.SetMinimumValue(this.txtLoadAirGap, 0D);
			this.txtLoadAirGap.Name = "txtLoadAirGap";
			this.txtLoadAirGap.Validated += new System.EventHandler(this.txtLoadAirGap_Validated);
			// 
			// txtLoadPlungerVol
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtLoadPlungerVol, global::Agilent.Analytical.UIShared.UnitsTypes.Volume);
			resources.ApplyResources(this.txtLoadPlungerVol, "txtLoadPlungerVol");
			this.qtyProvider.SetMaximumValue(this.txtLoadPlungerVol, 100D);
			this.qtyProvider.SetMinimumValue(this.txtLoadPlungerVol, 0D);
			this.txtLoadPlungerVol.Name = "txtLoadPlungerVol";
			this.txtLoadPlungerVol.Validated += new System.EventHandler(this.txtLoadPlungerVol_Validated);
			// 
			// cboLoadPlungerMode
			// 
			this.cboLoadPlungerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLoadPlungerMode.FormattingEnabled = true;
			this.cboLoadPlungerMode.Items.AddRange(new object[] {
            resources.GetString("cboLoadPlungerMode.Items"),
            resources.GetString("cboLoadPlungerMode.Items1")});
			resources.ApplyResources(this.cboLoadPlungerMode, "cboLoadPlungerMode");
			this.cboLoadPlungerMode.Name = "cboLoadPlungerMode";
			this.cboLoadPlungerMode.Validated += new System.EventHandler(this.cboLoadPlungerMode_Validated);
			// 
			// cboSyringePosition
			// 
			this.cboSyringePosition.FormattingEnabled = true;
			resources.ApplyResources(this.cboSyringePosition, "cboSyringePosition");
			this.cboSyringePosition.Name = "cboSyringePosition";
			this.cboSyringePosition.SelectedIndexChanged += new System.EventHandler(this.cboSyringePosition_SelectedIndexChanged);
			// 
			// cboLoadFromTurretPos
			// 
			this.cboLoadFromTurretPos.AllowPositionAB = false;
			this.cboLoadFromTurretPos.AllowPositionCurrentVial = false;
			this.cboLoadFromTurretPos.AllowPositionHome = false;
			this.cboLoadFromTurretPos.AllowPositionNoMove = false;
			this.cboLoadFromTurretPos.AlsConfig = null;
			this.cboLoadFromTurretPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLoadFromTurretPos.FormattingEnabled = true;
			this.cboLoadFromTurretPos.Items.AddRange(new object[] {
            resources.GetString("cboLoadFromTurretPos.Items"),
            resources.GetString("cboLoadFromTurretPos.Items1"),
            resources.GetString("cboLoadFromTurretPos.Items2"),
            resources.GetString("cboLoadFromTurretPos.Items3"),
            resources.GetString("cboLoadFromTurretPos.Items4"),
            resources.GetString("cboLoadFromTurretPos.Items5"),
            resources.GetString("cboLoadFromTurretPos.Items6"),
            resources.GetString("cboLoadFromTurretPos.Items7"),
            resources.GetString("cboLoadFromTurretPos.Items8"),
            resources.GetString("cboLoadFromTurretPos.Items9"),
            resources.GetString("cboLoadFromTurretPos.Items10"),
            resources.GetString("cboLoadFromTurretPos.Items11"),
            resources.GetString("cboLoadFromTurretPos.Items12"),
            resources.GetString("cboLoadFromTurretPos.Items13"),
            resources.GetString("cboLoadFromTurretPos.Items14"),
            resources.GetString("cboLoadFromTurretPos.Items15"),
            resources.GetString("cboLoadFromTurretPos.Items16"),
            resources.GetString("cboLoadFromTurretPos.Items17"),
            resources.GetString("cboLoadFromTurretPos.Items18"),
            resources.GetString("cboLoadFromTurretPos.Items19"),
            resources.GetString("cboLoadFromTurretPos.Items20")});
			resources.ApplyResources(this.cboLoadFromTurretPos, "cboLoadFromTurretPos");
			this.cboLoadFromTurretPos.Name = "cboLoadFromTurretPos";
			this.cboLoadFromTurretPos.Value = Agilent.Analytical.Als.InjectorProgramming.TurretPosition.T_Inject;
			this.cboLoadFromTurretPos.SelectedIndexChanged += new System.EventHandler(this.cboLoadFromTurretPos_SelectedIndexChanged);
			this.cboLoadFromTurretPos.Validated += new System.EventHandler(this.cboLoadFromTurretPos_validated);
			// 
			// cboTower
			// 
			this.cboTower.AlsConfig = null;
			this.cboTower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTower.FormattingEnabled = true;
			this.cboTower.Items.AddRange(new object[] {
            resources.GetString("cboTower.Items"),
            resources.GetString("cboTower.Items1")});
			resources.ApplyResources(this.cboTower, "cboTower");
			this.cboTower.Name = "cboTower";
			this.cboTower.Value = Agilent.Analytical.Als.InjectorProgramming.TowerLocation.Unknown;
			this.cboTower.SelectedIndexChanged += new System.EventHandler(this.cboTower_SelectedIndexChanged);
			this.cboTower.Validated += new System.EventHandler(this.cboTower_validated);
			// 
			// LoadSetpointsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboSyringePosition);
			this.Controls.Add(this.txtLoadPlungerVol);
			this.Controls.Add(this.txtLoadAirGap);
			this.Controls.Add(this.txtLoadDelay);
			this.Controls.Add(this.lblLoadDelay);
			this.Controls.Add(this.txtLoadPlungerSpeed);
			this.Controls.Add(this.lblLoadPlungerSpeed);
			this.Controls.Add(this.txtLoadSyringeOffset);
			this.Controls.Add(this.lblLoadSyringeOffset);
			this.Controls.Add(this.lblLoadPlungerVolume);
			this.Controls.Add(this.cboLoadPlungerMode);
			this.Controls.Add(this.lblLoadPlungerMode);
			this.Controls.Add(this.cboLoadFromTurretPos);
			this.Controls.Add(this.lblLoadFromTurretPos);
			this.Controls.Add(this.lblLoadSyringePos);
			this.Controls.Add(this.lblLoadAirGap);
			this.Controls.Add(this.cboTower);
			this.Controls.Add(this.lblLoadFromInj);
			this.Name = "LoadSetpointsControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblLoadFromInj;
		private System.Windows.Forms.Label lblLoadAirGap;
		private System.Windows.Forms.Label lblLoadSyringePos;
		private TurretPositionComboBox cboLoadFromTurretPos;
		private System.Windows.Forms.Label lblLoadFromTurretPos;
		private System.Windows.Forms.Label lblLoadPlungerMode;
		private System.Windows.Forms.Label lblLoadPlungerVolume;
		private System.Windows.Forms.TextBox txtLoadSyringeOffset;
		private System.Windows.Forms.Label lblLoadSyringeOffset;
		private System.Windows.Forms.TextBox txtLoadPlungerSpeed;
		private System.Windows.Forms.Label lblLoadPlungerSpeed;
		private System.Windows.Forms.TextBox txtLoadDelay;
		private System.Windows.Forms.Label lblLoadDelay;
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private System.Windows.Forms.TextBox txtLoadAirGap;
		private System.Windows.Forms.ComboBox cboLoadPlungerMode;
		private System.Windows.Forms.TextBox txtLoadPlungerVol;
		private System.Windows.Forms.ComboBox cboSyringePosition;
		private TowerLocationComboBox cboTower;
	}
}
#pragma warning restore 1591
