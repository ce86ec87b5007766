/*
 * Provides a Windows Forms control for choosing one CC curve setting (none, curve 1 or curve 2)
 * through three radio buttons in one group box, plus two event-argument types with shared default
 * Empty instances. Callers load a detector method with SetCCMethod or SetCC2Method, which set the
 * group title, the selection and the enabled state, and then read the choice back through CCCurve.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
	public class EditorValidationEventArgs : System.ComponentModel.CancelEventArgs
	{
		public string Message;
		public Control Origin;
	    
		/// <summary>
		/// Not cancelled, with an empty message and no origin control, which is exactly the state
		/// of the shared Empty instance.
		/// </summary>
		public EditorValidationEventArgs()
			: this(false, string.Empty, null)
		{}
	    
		public EditorValidationEventArgs(bool cancel, string message,
			Control origin)
			: base(cancel)
		{
			Message     = message;
			Origin      = origin;
		}

		internal static readonly EditorValidationEventArgs Empty =
			new EditorValidationEventArgs();
	}
    
	public class EditorEventArgs : EventArgs
	{
		public EditorEventArgs()
		{}

		internal static readonly EditorEventArgs Empty = new EditorEventArgs();
	}

	public class DetCCSelector : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpCC;
		private System.Windows.Forms.RadioButton optCC2;
		private System.Windows.Forms.RadioButton optCC1;
		private System.Windows.Forms.RadioButton optNone;
		private System.Windows.Forms.Label lblInstructions;

        protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetCCSelector));
            this.grpCC = new System.Windows.Forms.GroupBox();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.optCC2 = new System.Windows.Forms.RadioButton();
            this.optCC1 = new System.Windows.Forms.RadioButton();
            this.optNone = new System.Windows.Forms.RadioButton();
            this.grpCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCC
            // 
            resources.ApplyResources(this.grpCC, "grpCC");
            this.grpCC.Controls.Add(this.lblInstructions);
            this.grpCC.Controls.Add(this.optCC2);
            this.grpCC.Controls.Add(this.optCC1);
            this.grpCC.Controls.Add(this.optNone);
            this.grpCC.Name = "grpCC";
            this.grpCC.TabStop = false;
            // 
            // lblInstructions
            // 
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Name = "lblInstructions";
            // 
            // optCC2
            // 
            resources.ApplyResources(this.optCC2, "optCC2");
            this.optCC2.Name = "optCC2";
            this.optCC2.TabStop = true;
            this.optCC2.UseVisualStyleBackColor = true;
            // 
            // optCC1
            // 
            resources.ApplyResources(this.optCC1, "optCC1");
            this.optCC1.Name = "optCC1";
            this.optCC1.TabStop = true;
            this.optCC1.UseVisualStyleBackColor = true;
            // 
            // optNone
            // 
            resources.ApplyResources(this.optNone, "optNone");
            this.optNone.Checked = true;
            this.optNone.Name = "optNone";
            this.optNone.TabStop = true;
            this.optNone.UseVisualStyleBackColor = true;
            // 
            // DetCCSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCC);
            this.Name = "DetCCSelector";
            this.grpCC.ResumeLayout(false);
            this.grpCC.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public DetCCSelector()
		{
			InitializeComponent();
			// When the 7890B model check passes, the control is hidden right after construction,
			// though its properties can still be set and read.
			if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model7890B))
			{
				// Hide entire control
				this.Hide();
			}
		}

		public void SetCCMethod(string title, DetectorMethodSetpoints setpoints, bool readOnly)
		{
			Title   = title;
			if (setpoints.ColComp1Specified)
			{
				this.CCCurve = setpoints.ColComp1;
			}
			// In read-only mode the enabled state is left as it was. Otherwise the control is
			// usable only when ColComp1 is specified, and an unspecified value also leaves the
			// previous radio selection in place.
			if (!readOnly)
			{
				this.Enabled = setpoints.ColComp1Specified;
			}
		}

		/// <summary>
		/// Follows the same steps as SetCCMethod, driven by the ColComp2 pair instead.
		/// </summary>
		public void SetCC2Method(string title, DetectorMethodSetpoints setpoints, bool readOnly)
		{
			Title   = title;
			if (setpoints.ColComp2Specified)
			{
				this.CCCurve = setpoints.ColComp2;
			}
			if (!readOnly)
			{
				this.Enabled = setpoints.ColComp2Specified;
			}
		}

		public string Title
		{
			get
			{
				return grpCC.Text;
			}
			set
			{
				grpCC.Text = value;
			}
		}

		public int CCCurve
		{
			get
			{
				int result = 0;
				if (optCC1.Checked)
				{
					result = 1;
				}
				else if (optCC2.Checked)
				{
					result = 2;
				}
				else
				{
					result = 0;
				}
				return result;
			}
			set
			{
				// Any value other than 1 or 2, such as 0, -1 or 3, selects None. Checking one
				// button clears the others because all three share the group box.
				switch (value)
				{
					case 1:
						optCC1.Checked     = true;
						break;
					case 2:
						optCC2.Checked     = true;
						break;
					default:
						optNone.Checked     = true;
						break;
				}
			}
		}
	}
}
