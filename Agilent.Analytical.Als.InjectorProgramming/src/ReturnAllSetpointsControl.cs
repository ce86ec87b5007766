using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
	/// <summary>
	/// Editor for the return-all step. It has no settings and shows only a label.
	/// </summary>
	public class ReturnAllSetpointsControl : System.Windows.Forms.UserControl, ISamplerCommandEditor
	{
		private ReturnAllCommand m_returnAllCommand;
		private AlsSamplePrepConfig m_alsConfig;
		/// <summary>
		/// Required designer variable.
		/// </summary>		
		private System.ComponentModel.IContainer components;
		private Label labelNoSettings;

		public ReturnAllSetpointsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// A default command means SamplerCommand is not null before the host assigns one.
			SamplerCommand = new ReturnAllCommand();
		}

		#region ISamplerCommandEditor Members

		[CLSCompliant(false)]
		public Agilent.Analytical.Als.InjectorProgramming.ISamplerCommand SamplerCommand
		{
			get
			{
				return this.m_returnAllCommand;
			}
			set
			{
				// A null value or a command of another type is ignored, so the current command is
				// kept.
				ReturnAllCommand rac = value as ReturnAllCommand;
				if (rac != null)
				{
					this.m_returnAllCommand = rac;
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
		/// <summary>
		/// Note: the current settings in the hosting form's configuration properties
		///       object will have been already set before this method is called.
		/// </summary>
		public void InitializeFromConfig()
		{
		}
		
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned in this class, so this check is what keeps disposal
				// from failing.
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnAllSetpointsControl));
			this.labelNoSettings = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelNoSettings
			// 
			resources.ApplyResources(this.labelNoSettings, "labelNoSettings");
			this.labelNoSettings.Name = "labelNoSettings";
			// 
			// ReturnAllSetpointsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelNoSettings);
			this.Name = "ReturnAllSetpointsControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
