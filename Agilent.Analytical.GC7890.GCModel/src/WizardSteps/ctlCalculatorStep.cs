/*
 * Wraps a solvent-vent calculator control as one wizard step, moving values between a shared
 * WizardData object and the calculator. Construction builds the designer layout and then overrides
 * calculator settings: which inputs can be edited, a gauge pressure base and default pressures. It
 * also caches the calculator's solvent list. SetupGui pushes the wizard's injection volume, inlet
 * temperature and pressure units into the calculator. ExtractData writes the calculator's results
 * back, deriving vent, purge and oven timing from the suggested vent time and filling in fixed
 * ramp and purge values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolventVentCalculator;
using static Agilent.Analytical.UIShared.Units;


namespace Agilent.Analytical.GC7890.GCModel.WizardSteps
{
	/// <summary>
	/// Summary description for ctlCalculatorStep.
	/// </summary>
	public class ctlCalculatorStep : UserControl
	{
		#region Members
		private SolventVentCalculator.Solvent[] m_SolventList;
		private WizardData m_wizardData;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private SolventVentCalculator.SolventVentCalc elimRateCalc1;

		#endregion

		#region Constructor, Initializing.

		/// <summary>
		/// Constructor
		/// </summary>
		public ctlCalculatorStep()
		{
			InitializeComponent();

			// Runs after InitializeComponent because it overwrites designer values on
			// elimRateCalc1, which must already exist.
			InitializeGui();

			SetupComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ctlCalculatorStep(WizardData wd)
		{
			InitializeComponent();

			// SetupGui and ExtractData both read this object; the parameterless constructor leaves
			// it unset, so those methods need this constructor.
			m_wizardData = wd;

			InitializeGui();

            SetupComponent();
		}

		/// <summary>
		/// InitializeGui
		/// </summary>
		private void InitializeGui()
		{
			elimRateCalc1.BackColor = Color.White;

			elimRateCalc1.ValveTimeEnabled = false;
			elimRateCalc1.InjectionRateEnabled = true;
			elimRateCalc1.InjectedVolumeEnabled = true;
			elimRateCalc1.ResidualSolventEnabled = false;
			elimRateCalc1.SuggVentTimeEnabled = true;
			// PSI is only a starting unit; SetGuiPressureUnits replaces it with the wizard's unit
			// in RefreshGui and ExtractData.
			elimRateCalc1.PressureUnits = SolventVentCalculator.Units.PSI;
			elimRateCalc1.PressureBaseUIEnabled = false;
			// Both pressure bases are fixed to gauge and the base selector is hidden, so the user
			// cannot switch between bases.
			elimRateCalc1.OutletPressureBase = PressureBase.Gauge;
			elimRateCalc1.VentPressureBase = PressureBase.Gauge;
			elimRateCalc1.OutletPressure = (decimal)0.0;
			elimRateCalc1.InletPressure = (decimal)5.0;
		}

		/// <summary>
		/// SetupGui
		/// </summary>
		public void SetupGui()
		{
			RefreshGui();
		}

		/// <summary>
		/// RefreshGui
		/// </summary>
		private void RefreshGui()
		{
			// Copies the wizard's current injection volume and inlet temperature into the
			// calculator each time the step is shown. The limits follow the syringe, and take in a
			// volume step 1 let over them (the summary flags it).
			elimRateCalc1.MinimumInjectedVolume = (decimal)Math.Min(m_wizardData.InjectionVolumeMin, m_wizardData.InjectionVolume);
			// The limits are set before the value so the volume assigned next lies inside them;
			// for example min 1, max 10 and volume 25 give a range of 1 to 25.
			elimRateCalc1.MaximumInjectedVolume = (decimal)Math.Max(m_wizardData.InjectionVolumeMax, m_wizardData.InjectionVolume);
			elimRateCalc1.InjectedVolume = (decimal)m_wizardData.InjectionVolume;
			elimRateCalc1.InletTemp = (decimal)m_wizardData.InletTemperature;

			SetGuiPressureUnits(m_wizardData.GCPressureUnits);
		}

		/// <summary>
		/// SetGuiPressureUnits
		/// </summary>
		private void SetGuiPressureUnits(Agilent.Analytical.UIShared.Units.EPressureUnits DesiredPressureUnits)
		{
			// Maps the wizard's unit to the calculator's unit; any unit not listed falls back to
			// PSI.
			switch (DesiredPressureUnits)
			{
				case EPressureUnits.bar:
					elimRateCalc1.PressureUnits = SolventVentCalculator.Units.BAR;
					break;
				case EPressureUnits.psi:
					elimRateCalc1.PressureUnits = SolventVentCalculator.Units.PSI;
					break;
				case EPressureUnits.kPa:
					elimRateCalc1.PressureUnits = SolventVentCalculator.Units.KPA;
					break;
            default:                    
                elimRateCalc1.PressureUnits = SolventVentCalculator.Units.PSI;
                break;
			}
		}	

		/// <summary>
		/// SetupComponent
		/// </summary>
		private void SetupComponent()
		{
			// Taken once at construction; SolventList returns this same array afterwards.
			m_SolventList = elimRateCalc1.Solvents;
		}

		/// <summary>
		/// ExtractData
		/// </summary>
		public void ExtractData()
		{
			// Reapplies the wizard's unit so the inlet pressure read below is taken under the same
			// unit setting.
			SetGuiPressureUnits(m_wizardData.GCPressureUnits);

			m_wizardData.InletTemperature = Math.Round((double)elimRateCalc1.InletTemp, 0);

			// The suggested vent time serves as both initial hold and vent time; with 1.1136 these
			// become 1.11, and PurgeTime becomes round(3.6136, 2) = 3.61.
			m_wizardData.InitialHoldTime = Math.Round(elimRateCalc1.SuggVentTime, 2);
			// Fixed constants; rounding does not change them.
			m_wizardData.FirstRampRate = Math.Round(600.0, 0);
			m_wizardData.FirstTemperature = Math.Round(325.0, 0);
			m_wizardData.FirstHoldTime = Math.Round(5.00, 2);

			m_wizardData.VentTime = Math.Round(elimRateCalc1.SuggVentTime, 2);
			m_wizardData.VentPressure = Math.Round((double)elimRateCalc1.InletPressure, 2);
			m_wizardData.VentFlowRate = Math.Round((double)elimRateCalc1.VentFlow, 2);
			m_wizardData.PurgeTime = Math.Round(elimRateCalc1.SuggVentTime + 2.50, 2);
			m_wizardData.PurgeFlowRate = Math.Round(60.0, 2);

			m_wizardData.InjectionVolume = Math.Round((double)elimRateCalc1.InjectedVolume, 2);
			m_wizardData.InjectionRate = Math.Round(elimRateCalc1.InjectionRate, 0);

			m_wizardData.OvenInitialTemperature = Math.Round(50.0, 0);
			// Must follow the PurgeTime assignment because it copies that value, so the oven holds
			// until purge.
			m_wizardData.OvenInitialHoldTime = Math.Round(m_wizardData.PurgeTime, 2);

			m_wizardData.CurrentSolventID = elimRateCalc1.CurrentSolvent;
		}
		
		/// <summary>
		/// Solvent [get/set]
		/// </summary>
		public SolventVentCalculator.SolventEnum Solvent
		{
			set
			{	
				elimRateCalc1.CurrentSolvent = value;
				Console.WriteLine("ctlCalculatorStep: The selected solvent: {0}", elimRateCalc1.CurrentSolvent);
				Console.WriteLine("ctlCalculatorStep: Set Solvent: {0}", value);
			}
			get
			{
				return elimRateCalc1.CurrentSolvent;
			}
		}

		/// <summary>
		/// SolventList
		/// </summary>
		public SolventVentCalculator.Solvent[] SolventList
		{
			get
			{
				// Returns the snapshot cached by SetupComponent, not a fresh read from the
				// calculator.
				return m_SolventList;
			}
		}
	
		#endregion
		#region Windows Form Designer generated code

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCalculatorStep));
            this.label4 = new System.Windows.Forms.Label();
            this.elimRateCalc1 = new SolventVentCalculator.SolventVentCalc();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // elimRateCalc1
            // 
            resources.ApplyResources(this.elimRateCalc1, "elimRateCalc1");
            this.elimRateCalc1.BackColor = System.Drawing.Color.Transparent;
            this.elimRateCalc1.CurrentSolvent = ((SolventVentCalculator.SolventEnum)(0));
            this.elimRateCalc1.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.elimRateCalc1.InjectedVolume = 50;
            this.elimRateCalc1.InjectedVolumeEnabled = true;
            this.elimRateCalc1.InjectionRate = 44.90120406434545;
            this.elimRateCalc1.InjectionRateEnabled = true;
            this.elimRateCalc1.InletPressure = new decimal(new int[] {
            -2066178636,
            71981,
            0,
            983040});
            this.elimRateCalc1.InletTemp = 25;
            this.elimRateCalc1.MaximumInjectedVolume = 100;
            this.elimRateCalc1.MaximumInletTemperature = 400;
            this.elimRateCalc1.MaximumVentFlow = 1000;
            this.elimRateCalc1.MinimumInjectedVolume = 0;
            this.elimRateCalc1.MinimumInletTemperature = -40;
            this.elimRateCalc1.MinimumVentFlow = 0;
            this.elimRateCalc1.Name = "elimRateCalc1";
            this.elimRateCalc1.NInjectedVolume = 50;
            this.elimRateCalc1.NInletTemp = 25;
            this.elimRateCalc1.NOutletPressure = 1034565.7123490932;
            this.elimRateCalc1.NResidualSolvent = 10;
            this.elimRateCalc1.NVentFlow = 100;
            this.elimRateCalc1.NVentPressure = 1034565.7123490932;
            this.elimRateCalc1.OutletPressure = new decimal(new int[] {
            -2066178636,
            71981,
            0,
            983040});
            this.elimRateCalc1.OutletPressureBase = SolventVentCalculator.PressureBase.Gauge;
            this.elimRateCalc1.PanelColor = System.Drawing.Color.Transparent;
            this.elimRateCalc1.PressureBaseUIEnabled = false;
            this.elimRateCalc1.PressureUnits = SolventVentCalculator.Units.PSI;
            this.elimRateCalc1.ResidualSolvent = 10;
            this.elimRateCalc1.ResidualSolventEnabled = false;
            this.elimRateCalc1.SuggVentTime = 1.1135558843443873;
            this.elimRateCalc1.SuggVentTimeEnabled = true;
            this.elimRateCalc1.ValveTime = 0.5567779421721937;
            this.elimRateCalc1.ValveTimeEnabled = false;
            this.elimRateCalc1.VentFlow = 100;
            this.elimRateCalc1.VentPressureBase = SolventVentCalculator.PressureBase.Gauge;
            // 
            // ctlCalculatorStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elimRateCalc1);
            this.Controls.Add(this.label4);
            this.Name = "ctlCalculatorStep";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
