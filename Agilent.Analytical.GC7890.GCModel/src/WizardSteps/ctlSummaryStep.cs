/*
 * Shows a wizard's collected method values as formatted labels, each with a checkbox that decides
 * whether the value is included, and writes those choices back to the WizardData passed to the
 * constructor. SetupGui fills the labels from WizardData, GetValidityMessage reports a problem
 * with the requested injection volume, and ExtractData stores the checkbox states and an injection
 * volume percent. The requested volume is taken as a percent of syringe capacity and, outside spot
 * workflows, snapped to 2, 10, 20, 30, 40 or 50 percent. That snapped volume is what the summary
 * displays and what the min/max range test checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel.WizardSteps
{
	/// <summary>
	/// Summary GUI implementation.
	/// </summary>
	public class ctlSummaryStep : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblIntro;
		private System.Windows.Forms.CheckBox chkInletTemperature;
		private System.Windows.Forms.CheckBox chkInitialHoldTime;
		private System.Windows.Forms.CheckBox chkFirstRampRate;
		private System.Windows.Forms.CheckBox chkFirstTemperature;
		private System.Windows.Forms.CheckBox chkFirstHoldTime;
		private System.Windows.Forms.Label lblInletTemperature;
		private System.Windows.Forms.Label lblInitialHoldTime;
		private System.Windows.Forms.Label lblFirstRampRate;
		private System.Windows.Forms.Label lblFirstTemperature;
		private System.Windows.Forms.Label lblFirstHoldTime;
		private System.Windows.Forms.Label lblVentFlowRate;
		private System.Windows.Forms.Label lblVentPressure;
		private System.Windows.Forms.Label lblVentTime;
		private System.Windows.Forms.CheckBox chkVentFlowRate;
		private System.Windows.Forms.CheckBox chkVentPressure;
		private System.Windows.Forms.CheckBox chkVentTime;
		private System.Windows.Forms.Label lblPurgeFlowRate;
		private System.Windows.Forms.Label lblPurgeTime;
		private System.Windows.Forms.CheckBox chkPurgeFlowRate;
		private System.Windows.Forms.CheckBox chkPurgeTime;
		private System.Windows.Forms.Label lblOvenInitialHoldTime;
		private System.Windows.Forms.Label lblOvenInitialTemperature;
		/// <summary>
		/// These two oven checkboxes start unchecked in the designer setup while every other
		/// checkbox starts checked, so the oven initial values are left out unless the user ticks
		/// them.
		/// </summary>
		private System.Windows.Forms.CheckBox chkOvenInitialHoldTime;
		private System.Windows.Forms.CheckBox chkOvenInitialTemperature;
		private System.Windows.Forms.Label lblInjectionRate;
		private System.Windows.Forms.CheckBox chkInjectionRate;
		private System.Windows.Forms.Label lblCheckNote;
		private System.Windows.Forms.Label lblInjectionVolume;
		private System.Windows.Forms.CheckBox chkInjectionVolume;
		/// <summary>
		/// Wizard state read by every refresh, check and extract in this control. Only the
		/// WizardData constructor sets it, so the parameterless designer constructor leaves it
		/// null.
		/// </summary>
		private WizardData						m_wizardData;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSummaryStep));
            this.lblIntro = new System.Windows.Forms.Label();
            this.chkInletTemperature = new System.Windows.Forms.CheckBox();
            this.chkInitialHoldTime = new System.Windows.Forms.CheckBox();
            this.chkFirstRampRate = new System.Windows.Forms.CheckBox();
            this.chkFirstTemperature = new System.Windows.Forms.CheckBox();
            this.chkFirstHoldTime = new System.Windows.Forms.CheckBox();
            this.lblInletTemperature = new System.Windows.Forms.Label();
            this.lblInitialHoldTime = new System.Windows.Forms.Label();
            this.lblFirstRampRate = new System.Windows.Forms.Label();
            this.lblFirstTemperature = new System.Windows.Forms.Label();
            this.lblFirstHoldTime = new System.Windows.Forms.Label();
            this.lblVentFlowRate = new System.Windows.Forms.Label();
            this.lblVentPressure = new System.Windows.Forms.Label();
            this.lblVentTime = new System.Windows.Forms.Label();
            this.chkVentFlowRate = new System.Windows.Forms.CheckBox();
            this.chkVentPressure = new System.Windows.Forms.CheckBox();
            this.chkVentTime = new System.Windows.Forms.CheckBox();
            this.lblPurgeFlowRate = new System.Windows.Forms.Label();
            this.lblPurgeTime = new System.Windows.Forms.Label();
            this.chkPurgeFlowRate = new System.Windows.Forms.CheckBox();
            this.chkPurgeTime = new System.Windows.Forms.CheckBox();
            this.lblOvenInitialHoldTime = new System.Windows.Forms.Label();
            this.lblOvenInitialTemperature = new System.Windows.Forms.Label();
            this.chkOvenInitialHoldTime = new System.Windows.Forms.CheckBox();
            this.chkOvenInitialTemperature = new System.Windows.Forms.CheckBox();
            this.lblInjectionRate = new System.Windows.Forms.Label();
            this.chkInjectionRate = new System.Windows.Forms.CheckBox();
            this.lblCheckNote = new System.Windows.Forms.Label();
            this.lblInjectionVolume = new System.Windows.Forms.Label();
            this.chkInjectionVolume = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblIntro
            // 
            resources.ApplyResources(this.lblIntro, "lblIntro");
            this.lblIntro.Name = "lblIntro";
            // 
            // chkInletTemperature
            // 
            resources.ApplyResources(this.chkInletTemperature, "chkInletTemperature");
            this.chkInletTemperature.Checked = true;
            this.chkInletTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInletTemperature.Name = "chkInletTemperature";
            this.chkInletTemperature.UseVisualStyleBackColor = true;
            // 
            // chkInitialHoldTime
            // 
            resources.ApplyResources(this.chkInitialHoldTime, "chkInitialHoldTime");
            this.chkInitialHoldTime.Checked = true;
            this.chkInitialHoldTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInitialHoldTime.Name = "chkInitialHoldTime";
            this.chkInitialHoldTime.UseVisualStyleBackColor = true;
            // 
            // chkFirstRampRate
            // 
            resources.ApplyResources(this.chkFirstRampRate, "chkFirstRampRate");
            this.chkFirstRampRate.Checked = true;
            this.chkFirstRampRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFirstRampRate.Name = "chkFirstRampRate";
            this.chkFirstRampRate.UseVisualStyleBackColor = true;
            // 
            // chkFirstTemperature
            // 
            resources.ApplyResources(this.chkFirstTemperature, "chkFirstTemperature");
            this.chkFirstTemperature.Checked = true;
            this.chkFirstTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFirstTemperature.Name = "chkFirstTemperature";
            this.chkFirstTemperature.UseVisualStyleBackColor = true;
            // 
            // chkFirstHoldTime
            // 
            resources.ApplyResources(this.chkFirstHoldTime, "chkFirstHoldTime");
            this.chkFirstHoldTime.Checked = true;
            this.chkFirstHoldTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFirstHoldTime.Name = "chkFirstHoldTime";
            this.chkFirstHoldTime.UseVisualStyleBackColor = true;
            // 
            // lblInletTemperature
            // 
            resources.ApplyResources(this.lblInletTemperature, "lblInletTemperature");
            this.lblInletTemperature.Name = "lblInletTemperature";
            // 
            // lblInitialHoldTime
            // 
            resources.ApplyResources(this.lblInitialHoldTime, "lblInitialHoldTime");
            this.lblInitialHoldTime.Name = "lblInitialHoldTime";
            // 
            // lblFirstRampRate
            // 
            resources.ApplyResources(this.lblFirstRampRate, "lblFirstRampRate");
            this.lblFirstRampRate.Name = "lblFirstRampRate";
            // 
            // lblFirstTemperature
            // 
            resources.ApplyResources(this.lblFirstTemperature, "lblFirstTemperature");
            this.lblFirstTemperature.Name = "lblFirstTemperature";
            // 
            // lblFirstHoldTime
            // 
            resources.ApplyResources(this.lblFirstHoldTime, "lblFirstHoldTime");
            this.lblFirstHoldTime.Name = "lblFirstHoldTime";
            // 
            // lblVentFlowRate
            // 
            resources.ApplyResources(this.lblVentFlowRate, "lblVentFlowRate");
            this.lblVentFlowRate.Name = "lblVentFlowRate";
            // 
            // lblVentPressure
            // 
            resources.ApplyResources(this.lblVentPressure, "lblVentPressure");
            this.lblVentPressure.Name = "lblVentPressure";
            // 
            // lblVentTime
            // 
            resources.ApplyResources(this.lblVentTime, "lblVentTime");
            this.lblVentTime.Name = "lblVentTime";
            // 
            // chkVentFlowRate
            // 
            resources.ApplyResources(this.chkVentFlowRate, "chkVentFlowRate");
            this.chkVentFlowRate.Checked = true;
            this.chkVentFlowRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVentFlowRate.Name = "chkVentFlowRate";
            this.chkVentFlowRate.UseVisualStyleBackColor = true;
            // 
            // chkVentPressure
            // 
            resources.ApplyResources(this.chkVentPressure, "chkVentPressure");
            this.chkVentPressure.Checked = true;
            this.chkVentPressure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVentPressure.Name = "chkVentPressure";
            this.chkVentPressure.UseVisualStyleBackColor = true;
            // 
            // chkVentTime
            // 
            resources.ApplyResources(this.chkVentTime, "chkVentTime");
            this.chkVentTime.Checked = true;
            this.chkVentTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVentTime.Name = "chkVentTime";
            this.chkVentTime.UseVisualStyleBackColor = true;
            // 
            // lblPurgeFlowRate
            // 
            resources.ApplyResources(this.lblPurgeFlowRate, "lblPurgeFlowRate");
            this.lblPurgeFlowRate.Name = "lblPurgeFlowRate";
            // 
            // lblPurgeTime
            // 
            resources.ApplyResources(this.lblPurgeTime, "lblPurgeTime");
            this.lblPurgeTime.Name = "lblPurgeTime";
            // 
            // chkPurgeFlowRate
            // 
            resources.ApplyResources(this.chkPurgeFlowRate, "chkPurgeFlowRate");
            this.chkPurgeFlowRate.Checked = true;
            this.chkPurgeFlowRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPurgeFlowRate.Name = "chkPurgeFlowRate";
            this.chkPurgeFlowRate.UseVisualStyleBackColor = true;
            // 
            // chkPurgeTime
            // 
            resources.ApplyResources(this.chkPurgeTime, "chkPurgeTime");
            this.chkPurgeTime.Checked = true;
            this.chkPurgeTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPurgeTime.Name = "chkPurgeTime";
            this.chkPurgeTime.UseVisualStyleBackColor = true;
            // 
            // lblOvenInitialHoldTime
            // 
            resources.ApplyResources(this.lblOvenInitialHoldTime, "lblOvenInitialHoldTime");
            this.lblOvenInitialHoldTime.Name = "lblOvenInitialHoldTime";
            // 
            // lblOvenInitialTemperature
            // 
            resources.ApplyResources(this.lblOvenInitialTemperature, "lblOvenInitialTemperature");
            this.lblOvenInitialTemperature.Name = "lblOvenInitialTemperature";
            // 
            // chkOvenInitialHoldTime
            // 
            resources.ApplyResources(this.chkOvenInitialHoldTime, "chkOvenInitialHoldTime");
            this.chkOvenInitialHoldTime.Name = "chkOvenInitialHoldTime";
            this.chkOvenInitialHoldTime.UseVisualStyleBackColor = true;
            // 
            // chkOvenInitialTemperature
            // 
            resources.ApplyResources(this.chkOvenInitialTemperature, "chkOvenInitialTemperature");
            this.chkOvenInitialTemperature.Name = "chkOvenInitialTemperature";
            this.chkOvenInitialTemperature.UseVisualStyleBackColor = true;
            // 
            // lblInjectionRate
            // 
            resources.ApplyResources(this.lblInjectionRate, "lblInjectionRate");
            this.lblInjectionRate.Name = "lblInjectionRate";
            // 
            // chkInjectionRate
            // 
            resources.ApplyResources(this.chkInjectionRate, "chkInjectionRate");
            this.chkInjectionRate.Checked = true;
            this.chkInjectionRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInjectionRate.Name = "chkInjectionRate";
            this.chkInjectionRate.UseVisualStyleBackColor = true;
            // 
            // lblCheckNote
            // 
            resources.ApplyResources(this.lblCheckNote, "lblCheckNote");
            this.lblCheckNote.Name = "lblCheckNote";
            // 
            // lblInjectionVolume
            // 
            resources.ApplyResources(this.lblInjectionVolume, "lblInjectionVolume");
            this.lblInjectionVolume.Name = "lblInjectionVolume";
            // 
            // chkInjectionVolume
            // 
            resources.ApplyResources(this.chkInjectionVolume, "chkInjectionVolume");
            this.chkInjectionVolume.Checked = true;
            this.chkInjectionVolume.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInjectionVolume.Name = "chkInjectionVolume";
            this.chkInjectionVolume.UseVisualStyleBackColor = true;
            // 
            // ctlSummaryStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInjectionVolume);
            this.Controls.Add(this.chkInjectionVolume);
            this.Controls.Add(this.lblCheckNote);
            this.Controls.Add(this.lblInjectionRate);
            this.Controls.Add(this.chkInjectionRate);
            this.Controls.Add(this.lblOvenInitialHoldTime);
            this.Controls.Add(this.lblOvenInitialTemperature);
            this.Controls.Add(this.chkOvenInitialHoldTime);
            this.Controls.Add(this.chkOvenInitialTemperature);
            this.Controls.Add(this.lblPurgeFlowRate);
            this.Controls.Add(this.lblPurgeTime);
            this.Controls.Add(this.chkPurgeFlowRate);
            this.Controls.Add(this.chkPurgeTime);
            this.Controls.Add(this.lblVentFlowRate);
            this.Controls.Add(this.lblVentPressure);
            this.Controls.Add(this.lblVentTime);
            this.Controls.Add(this.chkVentFlowRate);
            this.Controls.Add(this.chkVentPressure);
            this.Controls.Add(this.chkVentTime);
            this.Controls.Add(this.lblFirstHoldTime);
            this.Controls.Add(this.lblFirstTemperature);
            this.Controls.Add(this.lblFirstRampRate);
            this.Controls.Add(this.lblInitialHoldTime);
            this.Controls.Add(this.lblInletTemperature);
            this.Controls.Add(this.chkFirstHoldTime);
            this.Controls.Add(this.chkFirstTemperature);
            this.Controls.Add(this.chkFirstRampRate);
            this.Controls.Add(this.chkInitialHoldTime);
            this.Controls.Add(this.chkInletTemperature);
            this.Controls.Add(this.lblIntro);
            this.Name = "ctlSummaryStep";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region * Constructors
		/// <summary>
		/// Default constructor for form designer.
		/// </summary>
		public ctlSummaryStep()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Public constructor taking WizardData pointer.
		/// </summary>
		public ctlSummaryStep(WizardData wd)
		{
			InitializeComponent();

			//////////////////////////////////////////////////////////
			// Set the global wizard data structure.
			//////////////////////////////////////////////////////////
			m_wizardData   = wd;
		}	
		#endregion

		// Update data and GUI.
		public void SetupGui()
		{
			// Recomputes every label from the current WizardData, so call it again after those
			// values change. It also resets the injection volume and rate checkboxes, overwriting
			// any earlier user choice for those two.
			RefreshGui();
		}
		#region * Private helper functions
		/// <summary>
		/// Update summary label controls.
		/// </summary>
		private void RefreshGui()
		{
			double AdjustedInjectionVolume;

			//////////////////////////////////////////////////////////////////////
			// We do a check here to see if the injection volume is greater
			// than 50% of the syringe capacity.  If so, don't allow injection volume 
			// method to take place.
			// 
			// If desired injection volume is out of range. Don't allow the injection 
			// volume method to take place.
			//
			//////////////////////////////////////////////////////////////////////
			AdjustedInjectionVolume = GetAdjustedInjectionVolume();
			// Either failure, or no sampler (no injector model), unchecks and locks the volume box,
			// so ExtractData records InjectionVolumeIncluded as false. The label then shows the
			// requested volume, not the rounded one.
			if(IsSyringeCapacityExceeded() || IsInjectionVolumeOutOfRange(AdjustedInjectionVolume) || string.IsNullOrEmpty(m_wizardData.InjectorModelNumber))
			{
				lblInjectionVolume.Enabled  = false;
				chkInjectionVolume.Checked  = false;
				chkInjectionVolume.Enabled  = false;
				lblInjectionVolume.Text     = m_wizardData.Format_One_Param("{0:0}",
					m_wizardData.InjectionVolume, u18N.microLiters);
			}
			else
			{
				lblInjectionVolume.Enabled  = true;
				chkInjectionVolume.Checked  = true;
				chkInjectionVolume.Enabled  = true;

				// The pattern for volumes below 1 allows two decimals, as in 0.25, while larger
				// volumes allow one, as in 12.5 or a plain 2.
				if(AdjustedInjectionVolume < 1)
				{
					lblInjectionVolume.Text     = m_wizardData.Format_One_Param("{0:0.0#}",
						AdjustedInjectionVolume, u18N.microLiters);
				}
				else
				{
					lblInjectionVolume.Text     = m_wizardData.Format_One_Param("{0:0.#}",
						AdjustedInjectionVolume, u18N.microLiters);

				}
			}

			//////////////////////////////////////////////////////////////////////
			// Highlight injection volume highlight label if method can't be applied.
			//////////////////////////////////////////////////////////////////////
			if(IsSyringeCapacityExceeded() || !IsValidInjectionVolume() ||
				IsInjectionVolumeOutOfRange(AdjustedInjectionVolume))
			{
				// Highlighting uses a different test from the enable step above. A requested
				// percent off the allowed steps, such as 15, turns the label yellow yet leaves the
				// box checked, since ExtractData stores the snapped percent. A missing injector
				// model on its own disables the box but leaves the label white.
				lblInjectionVolume.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				lblInjectionVolume.BackColor = System.Drawing.Color.White;
			}

			//////////////////////////////////////////////////////////////////////
			// If injection rate is acceptable, proceed.
			// If injection rate is out of range, don't allow injection 
			// rate method to take place.
			//////////////////////////////////////////////////////////////////////
			if(m_wizardData.IsInjectionRateOutOfRange() || string.IsNullOrEmpty(m_wizardData.InjectorModelNumber)) 
			{
				// Unlike the injection volume, a missing injector model here also turns the rate
				// label yellow. The range rule itself is in WizardData.
				lblInjectionRate.Enabled  = false;
				chkInjectionRate.Checked  = false;
				chkInjectionRate.Enabled  = false;
				lblInjectionRate.BackColor= System.Drawing.Color.Yellow;
			}
			else
			{
				lblInjectionRate.Enabled  = true;
				chkInjectionRate.Checked  = true;
				chkInjectionRate.Enabled  = true;
				lblInjectionRate.BackColor= System.Drawing.Color.White;
			}

			// Temperatures are shown as whole numbers, and times, rates and flows with up to two
			// decimals. The vent pressure unit comes from GCPressureUnits through Units.PU.
			lblInletTemperature.Text     = m_wizardData.Format_One_Param("{0:0}",
				m_wizardData.InletTemperature, u18N.degC);
			lblInitialHoldTime.Text      = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.InitialHoldTime, u18N.minute);
			lblFirstRampRate.Text        = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.FirstRampRate, u18N.degCpermin);
			lblFirstTemperature.Text     = m_wizardData.Format_One_Param("{0:0}",
				m_wizardData.FirstTemperature, u18N.degC);
			lblFirstHoldTime.Text        = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.FirstHoldTime, u18N.minute);
			lblVentTime.Text             = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.VentTime, u18N.minute);
			lblVentPressure.Text         = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.VentPressure, Units.PU(m_wizardData.GCPressureUnits));
			lblVentFlowRate.Text         = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.VentFlowRate, u18N.ML_PER_MIN);
			lblPurgeTime.Text            = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.PurgeTime, u18N.minute);
			lblPurgeFlowRate.Text        = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.PurgeFlowRate, u18N.ML_PER_MIN);
			lblInjectionRate.Text        = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.InjectionRate, u18N.MICROLITERS_PER_MIN);
			lblOvenInitialTemperature.Text= m_wizardData.Format_One_Param("{0:0}",
				m_wizardData.OvenInitialTemperature, u18N.degC);
			lblOvenInitialHoldTime.Text  = m_wizardData.Format_One_Param("{0:0.##}",
				m_wizardData.OvenInitialHoldTime, u18N.minute);

		}

		#endregion

		public void ExtractData()
		{
			// The percent is stored even when the volume box is unchecked. Outside spot workflows
			// it is the snapped step (15 becomes 20); in spot workflows it is the truncated raw
			// percent.
			m_wizardData.InjectionVolumePercent       = GetAdjustedInjectionVolumePercent();
			m_wizardData.InletTemperatureIncluded      = chkInletTemperature.Checked;
			m_wizardData.InitialHoldTimeIncluded       = chkInitialHoldTime.Checked;
			m_wizardData.FirstRampRateIncluded         = chkFirstRampRate.Checked;
			m_wizardData.FirstTemperatureIncluded      = chkFirstTemperature.Checked;
			m_wizardData.FirstHoldTimeIncluded         = chkFirstHoldTime.Checked;
			m_wizardData.VentTimeIncluded              = chkVentTime.Checked;
			m_wizardData.VentPressureIncluded          = chkVentPressure.Checked;
			m_wizardData.VentFlowRateIncluded          = chkVentFlowRate.Checked;
			m_wizardData.PurgeTimeIncluded             = chkPurgeTime.Checked;
			m_wizardData.PurgeFlowRateIncluded         = chkPurgeFlowRate.Checked;
			m_wizardData.InjectionVolumeIncluded       = chkInjectionVolume.Checked;
			m_wizardData.InjectionRateIncluded         = chkInjectionRate.Checked;
			m_wizardData.OvenInitialTemperatureIncluded= chkOvenInitialTemperature.Checked;
			m_wizardData.OvenInitialHoldTimeIncluded   = chkOvenInitialHoldTime.Checked;
		}

		/// <summary>
		/// Returns an empty string when the volume is acceptable, and otherwise a resource message
		/// followed by a blank line and a second resource prompt. The capacity check runs first and
		/// returns at once, so a volume over half the syringe only ever yields that message.
		/// </summary>
		public string GetValidityMessage()
		{
			string ValidityMessage = string.Empty;

			System.Console.WriteLine("Desired Injection Volume {0}",
				m_wizardData.InjectionVolume);

			if (IsSyringeCapacityExceeded()) 
			{
				ValidityMessage = i18N.SVC_InectionjVolumeAbove50PctCapacity;
				ValidityMessage += System.Environment.NewLine;
				ValidityMessage += System.Environment.NewLine;
				ValidityMessage += i18N.SVC_OkCancel_Summary;
				return ValidityMessage;
			}

			//////////////////////////////////////////////////
			// Skip validation against injection volumes if
			// workflow is a "spot" workflow.  
			//////////////////////////////////////////////////
			if (m_wizardData.IsSpot() == false &&
				IsValidInjectionVolume() == false)
			{
				// This is judged on the raw requested percent, so a request of 15 percent produces
				// this message even though the summary shows the snapped 20 percent volume.
				ValidityMessage = i18N.SVC_InjectionVolumeInvalid;
				ValidityMessage += System.Environment.NewLine;
				ValidityMessage += System.Environment.NewLine;
				ValidityMessage += i18N.SVC_OkCancel_Summary;
			} 
			else 
			{
				ValidityMessage = string.Empty;
			}

			return ValidityMessage;
		}

		/// <summary>
		/// True only when the requested, unsnapped volume is strictly above half the capacity. With
		/// capacity 10, a volume of 5.0 is allowed and 5.1 is flagged.
		/// </summary>
		private bool IsSyringeCapacityExceeded() 
		{
			if(m_wizardData.InjectionVolume > (0.5 * m_wizardData.SyringeCapacity))
			{
				return true;
			}
			else
			{
				return false;
			}

		}

		/// <summary>
		/// Determine if injection volume is valid 
		/// </summary>
		/// <returns>
		/// true if injection volume is one of the allowed percentages of the
		/// syringe capacity, false otherwise
		/// </returns>
		private bool IsValidInjectionVolume()
		{
			//////////////////////////////////////////////////
			// Skip test during "spot" workflows which 
			// further assume the syringe should be spotted
			// rather than injected 
			//////////////////////////////////////////////////
			if (m_wizardData.IsSpot())
			{
				// pass "spot" workflows 
				return true;
			}

			// The percent is truncated, not rounded, so only exact step values pass. A volume of
			// 0.25 of 10 gives 2.5, truncated to 2 and accepted, while 1.5 gives 15 and is
			// rejected.
			int injectionVolumePercent = (int) ((m_wizardData.InjectionVolume / m_wizardData.SyringeCapacity) * 100);
			System.Console.WriteLine("Injection Volume Percent {0}",
				injectionVolumePercent);

			switch(injectionVolumePercent)
			{
				case 2:
				case 10:
				case 20:
				case 30:
				case 40:
				case 50:
					return true;
				default:
					return false;
			}//switch
		}

		/// <summary>
		/// Non-spot requests move to the next allowed step: below 2 becomes 2, 3 to 9 become 10, 11
		/// to 19 become 20, 21 to 29 become 30, 31 to 39 become 40, and anything above 40,
		/// including values over 50, becomes 50. The checks run in ascending order and each new
		/// value fails every later lower bound, so a request moves at most once. Spot requests
		/// return the truncated raw percent.
		/// </summary>
		private int GetAdjustedInjectionVolumePercent()
		{
			int injectionVolumePercent;

			injectionVolumePercent = (int) 
				((m_wizardData.InjectionVolume / m_wizardData.SyringeCapacity) * 100);

			if(m_wizardData.IsSpot() == false)
			{
				if(injectionVolumePercent < 2)
					injectionVolumePercent = 2;
				if((injectionVolumePercent > 2) && (injectionVolumePercent < 10))
					injectionVolumePercent = 10;
				if((injectionVolumePercent > 10) && (injectionVolumePercent < 20))
					injectionVolumePercent = 20;
				if((injectionVolumePercent > 20) && (injectionVolumePercent < 30))
					injectionVolumePercent = 30;
				if((injectionVolumePercent > 30) && (injectionVolumePercent < 40))
					injectionVolumePercent = 40;
				if(injectionVolumePercent > 40)
					injectionVolumePercent = 50;
			}

			return injectionVolumePercent;
		}

		/// <summary>
		/// Converts the snapped percent back to a volume: percent 20 with capacity 10 gives 20 * 10
		/// / 100 = 2.0.
		/// </summary>
		private double GetAdjustedInjectionVolume()
		{
			double  adjustedInjectionVolume = 0.0;
			int     adjustedInjectionVolPercent;

			adjustedInjectionVolPercent = GetAdjustedInjectionVolumePercent();

			//calculate adjustedInjectionVolume
			adjustedInjectionVolume = 
				(adjustedInjectionVolPercent * m_wizardData.SyringeCapacity) / 100;

			return adjustedInjectionVolume;
		}

		/// <summary>
		/// A value equal to either limit counts as in range. Callers pass the snapped volume, not
		/// the requested one.
		/// </summary>
		private bool IsInjectionVolumeOutOfRange(double InjectionVolume)
		{
			if((InjectionVolume < m_wizardData.InjectionVolumeMin) || 
				(InjectionVolume > m_wizardData.InjectionVolumeMax))
			{
				return true;
			}

			return false;
		}
	}
}
