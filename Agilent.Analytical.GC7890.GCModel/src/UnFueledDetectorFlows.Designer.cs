namespace Agilent.Analytical.GC7890.GCModel
{
	partial class UnFueledDetectorFlows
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnFueledDetectorFlows));
			this.flpLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.spactMakeupFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
			this.grpColumnOptions = new System.Windows.Forms.GroupBox();
			this.layoutOptions = new System.Windows.Forms.FlowLayoutPanel();
			this.spactColumnFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
			this.optToMakeup = new System.Windows.Forms.RadioButton();
			this.optExclude = new System.Windows.Forms.RadioButton();
			this.flpLayout.SuspendLayout();
			this.grpColumnOptions.SuspendLayout();
			this.layoutOptions.SuspendLayout();
			this.SuspendLayout();
			//
			// flpLayout
			//
			this.flpLayout.Controls.Add(this.spactMakeupFlow);
			this.flpLayout.Controls.Add(this.grpColumnOptions);
			resources.ApplyResources(this.flpLayout, "Layout");
			this.flpLayout.Name = "Layout";
			//
			// spactMakeupFlow
			//
			this.spactMakeupFlow.Actual = 0D;
			this.spactMakeupFlow.ActualBackColor = System.Drawing.SystemColors.Control;
			this.spactMakeupFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.spactMakeupFlow, "spactMakeupFlow");
			this.spactMakeupFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
			this.spactMakeupFlow.ActualTurnedOn = true;
			this.spactMakeupFlow.CanTurnOff = true;
			this.spactMakeupFlow.Name = "spactMakeupFlow";
			this.spactMakeupFlow.Setpoint = 0D;
			this.spactMakeupFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
			this.spactMakeupFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spactMakeupFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
			this.spactMakeupFlow.SetpointTurnedOn = true;
			this.spactMakeupFlow.ShowActualHeader = true;
			this.spactMakeupFlow.ShowHeaders = false;
			//
			// grpColumnOptions
			//
			this.grpColumnOptions.Controls.Add(this.layoutOptions);
			resources.ApplyResources(this.grpColumnOptions, "grpColumnOptions");
			this.grpColumnOptions.Name = "grpColumnOptions";
			this.grpColumnOptions.TabStop = false;
			//
			// layoutOptions
			//
			this.layoutOptions.Controls.Add(this.spactColumnFlow);
			this.layoutOptions.Controls.Add(this.optToMakeup);
			this.layoutOptions.Controls.Add(this.optExclude);
			resources.ApplyResources(this.layoutOptions, "layoutOptions");
			this.layoutOptions.Name = "layoutOptions";
			//
			// spactColumnFlow
			//
			this.spactColumnFlow.Actual = 0D;
			this.spactColumnFlow.ActualBackColor = System.Drawing.SystemColors.Control;
			this.spactColumnFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.spactColumnFlow, "spactColumnFlow");
			this.spactColumnFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
			this.spactColumnFlow.ActualTurnedOn = true;
			this.spactColumnFlow.CanTurnOff = false;
			this.spactColumnFlow.Name = "spactColumnFlow";
			this.spactColumnFlow.ReadOnly = true;
			this.spactColumnFlow.Setpoint = 0D;
			this.spactColumnFlow.SetpointBackColor = System.Drawing.SystemColors.Control;
			this.spactColumnFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.spactColumnFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
			this.spactColumnFlow.SetpointTurnedOn = true;
			this.spactColumnFlow.ShowActualHeader = true;
			this.spactColumnFlow.ShowHeaders = false;
			//
			// optToMakeup
			//
			resources.ApplyResources(this.optToMakeup, "optToMakeup");
			this.optToMakeup.Name = "optToMakeup";
			this.optToMakeup.TabStop = true;
			this.optToMakeup.UseVisualStyleBackColor = true;
			//
			// optExclude
			//
			resources.ApplyResources(this.optExclude, "optExclude");
			this.optExclude.Checked = true;
			this.optExclude.Name = "optExclude";
			this.optExclude.TabStop = true;
			this.optExclude.UseVisualStyleBackColor = true;
			//
			// UnFueledDetectorFlows
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flpLayout);
			this.Name = "UnFueledDetectorFlows";
			this.flpLayout.ResumeLayout(false);
			this.grpColumnOptions.ResumeLayout(false);
			this.layoutOptions.ResumeLayout(false);
			this.layoutOptions.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		internal System.Windows.Forms.FlowLayoutPanel flpLayout;
		internal Agilent.Analytical.UIShared.SetpointAndActual spactMakeupFlow;
		internal System.Windows.Forms.GroupBox grpColumnOptions;
		internal System.Windows.Forms.FlowLayoutPanel layoutOptions;
		internal Agilent.Analytical.UIShared.SetpointAndActual spactColumnFlow;
		internal System.Windows.Forms.RadioButton optToMakeup;
		internal System.Windows.Forms.RadioButton optExclude;
	}
}
