using System;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Globalization;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;

	namespace Agilent.Analytical.GC7890
	{
		/// <summary>
		/// Editor for enabling or disabling the diagnostic counters of a method.
		/// </summary>
		public class CounterMethodEditor : System.Windows.Forms.UserControl, 
			                                IGCComponentEditor
		{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterMethodEditor));
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.counterList = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// counterList
			// 
			this.counterList.FormattingEnabled = true;
			resources.ApplyResources(this.counterList, "counterList");
			this.counterList.Name = "counterList";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.counterList);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Name = "CounterMethodEditor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Constructors & Destructors

		public CounterMethodEditor()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		#endregion
		#region Private Helper Functions
		/// <summary>
		/// Get the counter's display text.
		/// For mnemonics starting with 'C', the second character is replaced by 'x' to form
		/// the resource key, and the original second character is formatted into the text;
		/// for other counters, the mnemonic itself is the resource key.
		/// </summary>
		/// <param name="mnemonic">Input mnemonic.</param>
		/// <param name="rm">Resource Manager for looking up.</param>
		/// <param name="ci">Culture info for looking up.</param>
		/// <returns>The localized display text, or an empty string if no resources are found.</returns>
		private string GetCounterDisplayText(string mnemonic, ResourceManager rm, CultureInfo ci)
		{
			string temp = null;

			try
			{
				// Look up the generic key and insert the actual number
				if (mnemonic[0] == 'C') // Carrier counters share one resource key
				{
					StringBuilder sb = new StringBuilder(mnemonic);
					// For example, mnemonic "C3" gives the key "Cx", and '3' fills the {0}
					// placeholder of that resource text. A 'C' mnemonic needs at least two
					// characters.
					sb[1] = 'x';
					temp = string.Format(
						rm.GetString(sb.ToString(), ci),
						mnemonic[1]);
				}
				else
				{
					temp = rm.GetString(mnemonic, ci);
				}
			}
			catch (MissingManifestResourceException)
			{
				// With no resource set for this culture or its fallback, the empty text makes both
				// callers skip the counter.
				temp = string.Empty;
			}

			return temp;
		}

		#endregion  //Private Helper Functions

		private void RefreshUI()
		{
			if (m_gc.Counter == null) // Is Null? Fatal error.
			{
				this.counterList.Enabled = false;
				throw new ArgumentException("m_gc.Counter is Null");
			}
			else if ((m_gc.Counter.Method == null)  ||
				(m_gc.Counter.Configuration == null) )
			{
				this.counterList.Enabled = false;
				throw new ArgumentNullException("Counter method or configuration is Null");
			}
			else
			{
				ResourceManager rm = new ResourceManager("Agilent.Analytical.GC7890.Counters", Assembly.GetExecutingAssembly());
				// This step is to make sure that each time we are using the same language
				CultureInfo ci = Thread.CurrentThread.CurrentUICulture;

				this.counterList.Items.Clear();

				// Configuration is indexed in step with Method, so it must have at least as many
				// entries.
				for (int i = 0; i < m_gc.Counter.Method.Length; i++)
				{
					// Only Real counters get a row; Extract skips the same ones and leaves their
					// Enabled flag unchanged.
					if (m_gc.Counter.Configuration[i].Type == CounterTypeID.Real) // Only Counter, not Status
					{
						uint ctid = m_gc.Counter.Method[i].ID;
						string mnemonic = Utilities.DecodeCounterID(ctid);
						string counter = GetCounterDisplayText(mnemonic, rm, ci); 
						// If counter is null or empty: means this counter does not exist under this language... Skip.
						if ((counter == string.Empty) || (counter == null))
                        {
							// Skipped counters get no row, which keeps list positions aligned with
							// Extract's j.
							continue;
                        }
						// If Enabled, add Checked; otherwise: Add Unchecked.
						this.counterList.Items.Add(counter, m_gc.Counter.Method[i].Enabled);
					}
				}
			}
		}

		/// <summary>
		/// Move the content in this form to the parameter storage
		/// </summary>
		public void Extract()
		{
			// Argument checking
			if ((m_gc.Counter == null) ||
				(m_gc.Counter.Method == null)  ||
				(m_gc.Counter.Configuration == null) )
			{
				throw new ArgumentNullException();
			}

			ResourceManager rm = new ResourceManager("Agilent.Analytical.GC7890.Counters", Assembly.GetExecutingAssembly());
			// This step is to make sure that each time we are using the same language
			CultureInfo ci = Thread.CurrentThread.CurrentUICulture;

			// Position in counterList, which holds fewer rows than Method whenever a counter is
			// skipped.
			int j = 0; // Counter List Index

			for (int i = 0; i < m_gc.Counter.Method.Length; i++)
			{
				if (m_gc.Counter.Configuration[i].Type == CounterTypeID.Real) // Only Counter, not Status
				{
					uint ctid = m_gc.Counter.Method[i].ID;
					string mnemonic = Utilities.DecodeCounterID(ctid);
					string counterText = GetCounterDisplayText(mnemonic, rm, ci);
					if ((counterText != null) && (counterText != string.Empty))
					{
						// j advances only for rows that RefreshUI listed, so both loops must apply
						// the same filters in the same order (Real type, non-empty text, same
						// culture); otherwise each method entry reads the check state of another
						// counter's row.
						m_gc.Counter.Method[i].Enabled = 
							(counterList.GetItemCheckState(j++) == CheckState.Checked);
					}
				}
			}
		}

		#region IGCEditor Members

		#region Properties

		[CLSCompliant(false)]
		public GasChromatograph GC
		{
			get
			{
				return m_gc;
			}
			set
			{
				// A null value is ignored, so the previous instrument and list stay in place.
				if (value != null)
				{
					m_gc = value;
					RefreshUI();
				}
			}
		}

		public System.String HelpTopic { get { return "Acquisition/counters/DiagnosticCounters.htm"; } }

		public System.String Label { get { return Messages.Label; } }

		public event EventHandler<EventArgs> StateChanged;

		public bool ReadOnlyMode { get; set; }

		public MethodEditor theMethodEditor { get; set; }
		
		#endregion //  Properties

		#region Methods
		public void EnableEditing(bool bEnabled)
		{
			Utility.DoEnableEditing(this, bEnabled);
		}

		/// <summary>Nothing outside this page changes the counters.</summary>
		public void Renew()
		{
		}

		public void DistributeStatusInfo(StatusEx statusEx)
		{
		}

		#endregion  // Methods

		#endregion //IGCEditor Members

		#region Private fields

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private CheckedListBox counterList;
		GasChromatograph m_gc;

		#endregion


		}
	}
