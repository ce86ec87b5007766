/*
 * A WinForms editor for the settings of one MixCommand: spin mode, cycle count, speed, cycle time
 * and dwell time, plus a read-only total mixing time. The constructor starts with a default
 * MixCommand. The host can swap in its own command through SamplerCommand and then calls
 * InitializeFromConfig, which sets display units, rebuilds the mode list and loads every field
 * from the command. After that, each field's Validated handler writes its value back into the same
 * command. The count and time handlers also refresh the total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
	public class MixSetpointsControl : System.Windows.Forms.UserControl, ISamplerCommandEditor
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboMixMode;
		private System.Windows.Forms.Label lblMixMode;
		private System.Windows.Forms.TextBox txtMixCount;
		private System.Windows.Forms.Label lblMixNumberOfTimes;
		private System.Windows.Forms.TextBox txtMixSpeed;
		private System.Windows.Forms.Label lblMixSpeed;
		private System.Windows.Forms.TextBox txtMixRepTime;
		private System.Windows.Forms.Label lblMixRepTime;
		private System.Windows.Forms.TextBox txtMixDwellTime;
		private System.Windows.Forms.Label lblMixDwellTime;
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private TextBox txtTotalTime;
		private Label label1;

		private MixCommand m_mixCommand;
		private AlsSamplePrepConfig m_alsConfig;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixSetpointsControl));
			this.cboMixMode = new System.Windows.Forms.ComboBox();
			this.lblMixMode = new System.Windows.Forms.Label();
			this.lblMixNumberOfTimes = new System.Windows.Forms.Label();
			this.lblMixSpeed = new System.Windows.Forms.Label();
			this.lblMixRepTime = new System.Windows.Forms.Label();
			this.lblMixDwellTime = new System.Windows.Forms.Label();
			this.txtMixDwellTime = new System.Windows.Forms.TextBox();
			this.txtMixRepTime = new System.Windows.Forms.TextBox();
			this.txtMixSpeed = new System.Windows.Forms.TextBox();
			this.txtMixCount = new System.Windows.Forms.TextBox();
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
			this.txtTotalTime = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cboMixMode
			// 
			this.cboMixMode.FormattingEnabled = true;
			this.cboMixMode.Items.AddRange(new object[] {
            resources.GetString("cboMixMode.Items"),
            resources.GetString("cboMixMode.Items1")});
			resources.ApplyResources(this.cboMixMode, "cboMixMode");
			this.cboMixMode.Name = "cboMixMode";
			this.cboMixMode.Validated += new System.EventHandler(this.textMode_Validated);
			// 
			// lblMixMode
			// 
			resources.ApplyResources(this.lblMixMode, "lblMixMode");
			this.lblMixMode.Name = "lblMixMode";
			// 
			// lblMixNumberOfTimes
			// 
			resources.ApplyResources(this.lblMixNumberOfTimes, "lblMixNumberOfTimes");
			this.lblMixNumberOfTimes.Name = "lblMixNumberOfTimes";
			// 
			// lblMixSpeed
			// 
			resources.ApplyResources(this.lblMixSpeed, "lblMixSpeed");
			this.lblMixSpeed.Name = "lblMixSpeed";
			// 
			// lblMixRepTime
			// 
			resources.ApplyResources(this.lblMixRepTime, "lblMixRepTime");
			this.lblMixRepTime.Name = "lblMixRepTime";
			// 
			// lblMixDwellTime
			// 
			resources.ApplyResources(this.lblMixDwellTime, "lblMixDwellTime");
			this.lblMixDwellTime.Name = "lblMixDwellTime";
			// 
			// txtMixDwellTime
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtMixDwellTime, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			resources.ApplyResources(this.txtMixDwellTime, "txtMixDwellTime");
			this.qtyProvider.SetMaximumValue(this.txtMixDwellTime, 15);
			this.qtyProvider.SetMinimumValue(this.txtMixDwellTime, 0);
			this.txtMixDwellTime.Name = "txtMixDwellTime";
			this.txtMixDwellTime.Validated += new System.EventHandler(this.txtMixDwellTime_Validated);
			// 
			// txtMixRepTime
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtMixRepTime, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			resources.ApplyResources(this.txtMixRepTime, "txtMixRepTime");
			this.qtyProvider.SetMaximumValue(this.txtMixRepTime, 60);
			this.qtyProvider.SetMinimumValue(this.txtMixRepTime, 1);
			this.txtMixRepTime.Name = "txtMixRepTime";
			this.txtMixRepTime.Validated += new System.EventHandler(this.txtMixRepTime_Validated);
			// 
			// txtMixSpeed
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtMixSpeed, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			resources.ApplyResources(this.txtMixSpeed, "txtMixSpeed");
			this.qtyProvider.SetMaximumValue(this.txtMixSpeed, 4000);
			this.qtyProvider.SetMinimumValue(this.txtMixSpeed, 200);
			this.txtMixSpeed.Name = "txtMixSpeed";
			this.txtMixSpeed.Validated += new System.EventHandler(this.txtMixSpeed_Validated);
			// 
			// txtMixCount
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtMixCount, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			resources.ApplyResources(this.txtMixCount, "txtMixCount");
			this.qtyProvider.SetMaximumValue(this.txtMixCount, 100);
			this.qtyProvider.SetMinimumValue(this.txtMixCount, 1);
			this.txtMixCount.Name = "txtMixCount";
			this.txtMixCount.Validated += new System.EventHandler(this.txtMixCount_Validated);
			// 
			// qtyProvider
			// 
			this.qtyProvider.Errors = null;
			this.qtyProvider.Tools = null;
			// 
			// txtTotalTime
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtTotalTime, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
			resources.ApplyResources(this.txtTotalTime, "txtTotalTime");
			this.qtyProvider.SetMaximumValue(this.txtTotalTime, 7500);
			this.qtyProvider.SetMinimumValue(this.txtTotalTime, 0);
			this.txtTotalTime.Name = "txtTotalTime";
			this.txtTotalTime.ReadOnly = true;
			this.txtTotalTime.TextChanged += new System.EventHandler(this.txtTotalTime_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// MixSetpointsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtTotalTime);
			this.Controls.Add(this.txtMixDwellTime);
			this.Controls.Add(this.lblMixDwellTime);
			this.Controls.Add(this.txtMixRepTime);
			this.Controls.Add(this.lblMixRepTime);
			this.Controls.Add(this.txtMixSpeed);
			this.Controls.Add(this.lblMixSpeed);
			this.Controls.Add(this.txtMixCount);
			this.Controls.Add(this.lblMixNumberOfTimes);
			this.Controls.Add(this.cboMixMode);
			this.Controls.Add(this.lblMixMode);
			this.Name = "MixSetpointsControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public MixSetpointsControl()
		{
			// Do standard startup
			InitializeComponent();

			// This runs only after InitializeComponent, once the quantity fields and their limits
			// exist.
			this.qtyProvider.StartupBinding();

			// Register event handler for changes in possibly new language
			qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

			// Create a new command object
			SamplerCommand = new MixCommand();

			// Shows the total for the default command's values before any command or config is
			// loaded.
			CalculateTotalMixingTime();
		}

		/// <summary>
		/// This is triggered after a NEW language has been selected
		/// </summary>
		void qtyProvider_StateChanged(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Special validation for this complex control
		/// </summary>
		public override bool ValidateChildren()
		{
			// Replaces the base child validation: the result comes only from the quantity
			// provider's own check of its bound fields.
			return qtyProvider.AreOK();
		}

		#region ISamplerCommandEditor Members

		[CLSCompliant(false)]
		public Agilent.Analytical.Als.InjectorProgramming.ISamplerCommand SamplerCommand
		{
			get
			{
				return this.m_mixCommand;
			}
			set
			{
				// A null or non-MixCommand value is ignored, so the previous command stays in
				// place.
				MixCommand mc = value as MixCommand;
				if (mc != null)
				{
					this.m_mixCommand = mc;
				}
			}
		}

		[CLSCompliant(false)]
		public AlsSamplePrepConfig AlsConfig
		{
			get
			{
				return m_alsConfig;
			}
			set
			{
				m_alsConfig = value;
			}
		}

		public void InitializeFromConfig()
		{
			this.qtyProvider.SetDisplayUnits(this.txtMixRepTime, GC7890.u18N.second);
			this.qtyProvider.SetDisplayUnits(this.txtMixDwellTime, GC7890.u18N.second);
			this.qtyProvider.SetDisplayUnits(this.txtTotalTime, GC7890.u18N.second);
			this.qtyProvider.SetDisplayUnits(this.txtMixSpeed, CommandClasses.Resources.Str_rpm);

			// Spin mode
			this.cboMixMode.Items.Clear();
			this.cboMixMode.Items.Add(CommandClasses.Resources.Str_Bidirectional);
			this.cboMixMode.Items.Add(CommandClasses.Resources.Str_Unidirectional);
			// SpinMode is 1-based: 1 selects the first entry (bidirectional) and 2 the second. A
			// SpinMode of 0 clears the selection, and any other value outside 1–2 makes
			// SelectedIndex throw.
			this.cboMixMode.SelectedIndex = m_mixCommand.SpinMode - 1;

			this.qtyProvider.SetRawValue(this.txtMixCount, m_mixCommand.CycleCount);

			this.qtyProvider.SetRawValue(this.txtMixDwellTime, m_mixCommand.DwellTime);

			this.qtyProvider.SetRawValue(this.txtMixSpeed, m_mixCommand.Speed);

			this.qtyProvider.SetRawValue(this.txtMixRepTime, m_mixCommand.MixCycleTime);

			this.CalculateTotalMixingTime();
		}
		
		#endregion
		
		#region Validation Event Handlers

		private void textMode_Validated(object sender, EventArgs e)
		{
			// This is the inverse of the mapping in InitializeFromConfig. If nothing is selected,
			// the index is -1 and SpinMode becomes 0.
			m_mixCommand.SpinMode = this.cboMixMode.SelectedIndex + 1;
		}

		private void txtMixCount_Validated(object sender, EventArgs e)
		{
			m_mixCommand.CycleCount = (int)qtyProvider.GetRawValue(this.txtMixCount);
			CalculateTotalMixingTime();
		}

		private void txtMixSpeed_Validated(object sender, System.EventArgs e)
		{
			int speed = (int)qtyProvider.GetRawValue(this.txtMixSpeed);
			// Rounds to the nearest 100 rpm using integer division: 1249 becomes 1200 and 1250
			// becomes 1300. The rounded value is written back so the field shows it.
			speed  = ((speed + 50) / 100) * 100;
			m_mixCommand.Speed = speed;
			qtyProvider.SetRawValue(this.txtMixSpeed, speed);
		}

		private void txtMixRepTime_Validated(object sender, System.EventArgs e)
		{
			m_mixCommand.MixCycleTime = (int)qtyProvider.GetRawValue(this.txtMixRepTime);
			CalculateTotalMixingTime();
		}

		private void txtMixDwellTime_Validated(object sender, System.EventArgs e)
		{
			m_mixCommand.DwellTime = (int)qtyProvider.GetRawValue(this.txtMixDwellTime);
			CalculateTotalMixingTime();
		}

		#endregion

		private void CalculateTotalMixingTime()
		{
			// Speed is not part of the total, which is why the speed handler never calls this. For
			// example, 5 cycles × (2 s dwell + 10 s cycle) gives 60 s. At the field limits, 100 ×
			// (15 + 60) gives 7500, which matches the total field's maximum.
			int time = (m_mixCommand.CycleCount) * (m_mixCommand.DwellTime + m_mixCommand.MixCycleTime);
			qtyProvider.SetRawValue(this.txtTotalTime, time);
		}

		private void txtTotalTime_TextChanged(object sender, EventArgs e)
		{

		}
	}
}
