/*
 * Turns the inputs of a solvent-vent form into an injection rate, a vent time and a valve time.
 * Each bound number box writes through a public property into a raw field; SetRaw stores the
 * change, raises that property's Changed event and reruns Recalculate, which takes the selected
 * solvent's vapour pressure and the vent gas flow to an elimination rate and fills the output
 * labels. Solvent data are read once from an embedded XML resource. Pressures are stored absolute
 * in dyn/cm² and converted to the shown units and base only inside the pressure properties, so a
 * change of units or base just re-raises the pressure events.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolventVentCalculator {
	/// <summary>
	/// PTV solvent vent calculator: from the solvent, the inlet temperature, the vent pressure and
	/// flow, the injected volume and the residual solvent it suggests the injection rate and the
	/// vent time. Pressures are kept raw in dyn/cm² absolute (the N* properties) and shown in
	/// PressureUnits, as gauge or absolute values.
	/// </summary>
	public class SolventVentCalc : UserControl {
		/// <summary>
		/// Factors from each display unit to dyn/cm²; since 1 dyn/cm² is 0.1 Pa, 1 kPa is 10 000
		/// and 1 bar is 1 000 000 dyn/cm².
		/// </summary>
		const double DynPerPsi = 68947.5729, DynPerKPa = 10000.0, DynPerBar = 1000000.0;
		const double Atmosphere = 1013250.0;        // dyn/cm²
		const double GasConstant = 8.314462;        // J/(mol K)

		private SolventContainer container;
		private SolventEnum currentSolvent;
		private Units pressureUnits = Units.PSI;
		private PressureBase outletBase = PressureBase.Gauge, ventBase = PressureBase.Gauge;
		/// <summary>
		/// Temperature is kept in °C and both pressures absolute in dyn/cm², so the default of one
		/// atmosphere shows as 0 in gauge mode.
		/// </summary>
		private double nInletTemp = 25, nVentPressure = Atmosphere, nOutletPressure = Atmosphere;
		private double nVentFlow = 100, nInjectedVolume = 50, nResidualSolvent = 10;
		/// <summary>
		/// Outputs, rewritten by Recalculate after every input change; the InjectionRate setter
		/// also writes the last two directly.
		/// </summary>
		private double injectionRate, suggVentTime, valveTime;

		private TableLayoutPanel panel;
		private ComboBox solventBox, ventBaseBox, outletBaseBox;
		private NumericUpDown tempBox, ventPressureBox, outletPressureBox, ventFlowBox, volumeBox, residualBox;
		private Label ventUnitsLabel, outletUnitsLabel, rateLabel, ventTimeLabel, valveTimeLabel;

		public event EventHandler InletTempChanged, InletPressureChanged, OutletPressureChanged,
			VentFlowChanged, InjectedVolumeChanged, ResidualSolventChanged;

		public SolventVentCalc () {
			// The solvent table is read once here; the combo items and the SolventEnum casts below
			// follow the order of container.solvents.
			using ( Stream s = typeof ( SolventVentCalc ).Assembly.GetManifestResourceStream ( "SolventVentCalculator.Solvents.xml" ) )
			using ( StreamReader r = new StreamReader ( s ) )
				container = SolventContainer.DeserializeToObject ( r.ReadToEnd () );

			panel = new TableLayoutPanel ();
			// AddRow adds label, input and units control in turn, so with three columns each
			// AddRow call fills exactly one row.
			panel.ColumnCount = 3;
			panel.AutoSize = true;
			panel.Dock = DockStyle.Fill;
			solventBox = new ComboBox ();
			solventBox.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach ( Solvent s in container.solvents )
				solventBox.Items.Add ( s.Name );
			// The selected index is cast straight to SolventEnum, so the resource's solvent order
			// must match the enum's values.
			solventBox.SelectedIndexChanged += delegate { CurrentSolvent = (SolventEnum) solventBox.SelectedIndex; };
			AddRow ( "Solvent", solventBox, null );
			tempBox = AddNumber ( "Inlet temperature", "°C", -100, 500, "InletTemp", out _ );
			// The vent pressure box binds to InletPressure; its units label stays empty until
			// ShowUnits fills it.
			ventPressureBox = AddNumber ( "Vent pressure", "", -100, 100000, "InletPressure", out ventUnitsLabel );
			ventBaseBox = AddBase ( v => VentPressureBase = v );
			outletPressureBox = AddNumber ( "Outlet pressure", "", -100, 100000, "OutletPressure", out outletUnitsLabel );
			outletBaseBox = AddBase ( v => OutletPressureBase = v );
			ventFlowBox = AddNumber ( "Vent flow", "mL/min", 0, 10000, "VentFlow", out _ );
			volumeBox = AddNumber ( "Injected volume", "µL", 0, 1000, "InjectedVolume", out _ );
			residualBox = AddNumber ( "Residual solvent", "%", 0, 99, "ResidualSolvent", out _ );
			rateLabel = AddOutput ( "Injection rate", "µL/min" );
			ventTimeLabel = AddOutput ( "Suggested vent time", "min" );
			valveTimeLabel = AddOutput ( "Valve time", "min" );
			Controls.Add ( panel );
			// This selection fires the handler above, which runs Recalculate and writes the output
			// labels, so it must come after every AddOutput call.
			solventBox.SelectedIndex = 0;
			// Fills the pressure units labels and raises both pressure events, so the bound boxes
			// show the defaults in psi gauge.
			ShowUnits ();
			Recalculate ();
		}

		#region Layout
		/// <summary>
		/// A null right-hand control is replaced by an empty label, so the next row still starts in
		/// the first column.
		/// </summary>
		private void AddRow ( string text, Control c, Control right ) {
			Label l = new Label ();
			l.Text = text;
			l.AutoSize = true;
			l.Anchor = AnchorStyles.Left;
			panel.Controls.Add ( l );
			panel.Controls.Add ( c );
			panel.Controls.Add ( right ?? new Label () );
		}

		private NumericUpDown AddNumber ( string text, string units, decimal min, decimal max, string property, out Label unitsLabel ) {
			NumericUpDown n = new NumericUpDown ();
			n.DecimalPlaces = 2;
			n.Minimum = min;
			n.Maximum = max;
			unitsLabel = new Label ();
			unitsLabel.Text = units;
			unitsLabel.AutoSize = true;
			AddRow ( text, n, unitsLabel );
			// The property name must be one of the public decimal properties below, each of which
			// has a Changed event of the matching name.
			Binder.Bind ( n, "Value", this, property );
			return n;
		}

		private ComboBox AddBase ( Action<PressureBase> set ) {
			ComboBox b = new ComboBox ();
			b.DropDownStyle = ComboBoxStyle.DropDownList;
			// Item indices are cast to and from PressureBase, which holds while the enum's values
			// run 0, 1, ... in declaration order.
			b.Items.AddRange ( Enum.GetNames ( typeof ( PressureBase ) ) );
			b.SelectedIndex = (int) PressureBase.Gauge;
			// The box stays disabled until PressureBaseUIEnabled is set.
			b.Enabled = false;
			// Subscribed after the initial selection, so building the box does not call the
			// setter, which writes to a box field not yet assigned.
			b.SelectedIndexChanged += delegate { set ( (PressureBase) b.SelectedIndex ); };
			AddRow ( "Pressure base", b, null );
			return b;
		}

		private Label AddOutput ( string text, string units ) {
			Label v = new Label ();
			v.AutoSize = true;
			Label u = new Label ();
			u.Text = units;
			u.AutoSize = true;
			v.Anchor = u.Anchor = AnchorStyles.Left;
			AddRow ( text, v, u );
			return v;
		}
		#endregion

		#region Calculation
		/// <summary>Elimination rate of the solvent in µL of liquid per minute.</summary>
		private double EliminationRate {
			get {
				Solvent s = container.GetSolvent ( currentSolvent );
				// Vapour pressure from log10 P = A − B / T, with T in kelvin and P in mmHg, turned
				// into dyn/cm² at 1333.224 per mmHg; a hotter inlet raises it and so the rate.
				double vapour = Math.Pow ( 10, s.A_constant - s.B_constant / ( nInletTemp + 273.15 ) ) * 1333.224;  // dyn/cm²
				double ventAbs = nVentPressure;
				// The vapour pressure is always positive, so a zero or negative absolute vent
				// pressure also ends up in this infinite case.
				if ( vapour >= ventAbs )
					return double.PositiveInfinity;     // the solvent boils at the vent pressure
				// Vent flow is measured at 25 °C and 1 atm; each mole of gas carries
				// vapour / (vent - vapour) moles of solvent vapour.
				double gasMolesPerMin = Atmosphere * 0.1 * nVentFlow * 1e-6 / ( GasConstant * 298.15 );
				// Carrier moles × vapour / (vent − vapour) × molar mass gives grams of solvent per
				// minute. Example: 100 mL/min is 101325 × 1e-4 / (8.314462 × 298.15) ≈ 0.00409
				// mol/min (0.1 Pa per dyn/cm², 1e-6 m³ per mL); with vapour at half the vent
				// pressure the ratio is 1, so a molar mass of 32 g/mol gives about 0.131 g/min.
				double solventGrams = gasMolesPerMin * vapour / ( ventAbs - vapour ) * s.MolWeight;
				// Dividing by density gives mL and × 1000 gives µL: 0.131 g/min at a density of
				// 0.79 gives about 166 µL/min.
				return solventGrams / s.Density * 1000.0;
			}
		}

		private void Recalculate () {
			// Injecting at this rate leaves the residual fraction of the solvent in the liner.
			injectionRate = EliminationRate / ( 1.0 - nResidualSolvent / 100.0 );
			// An infinite rate gives a vent time of 0 and a zero rate (vent flow 0) gives
			// infinity; 50 µL at 184 µL/min gives about 0.27 min.
			suggVentTime = injectionRate > 0 ? nInjectedVolume / injectionRate : double.PositiveInfinity;
			valveTime = suggVentTime / 2.0;
			rateLabel.Text = injectionRate.ToString ( "F2" );
			ventTimeLabel.Text = suggVentTime.ToString ( "F2" );
			valveTimeLabel.Text = valveTime.ToString ( "F2" );
		}

		private double PerUnit {
			// Any unit other than KPA or BAR is treated as psi.
			get { return pressureUnits == Units.KPA ? DynPerKPa : pressureUnits == Units.BAR ? DynPerBar : DynPerPsi; }
		}

		private decimal ToDisplay ( double raw, PressureBase b ) {
			// Gauge display subtracts one atmosphere before scaling: a raw 1013250 shows as 0 psi
			// gauge or about 14.70 psi absolute.
			return (decimal) ( ( b == PressureBase.Gauge ? raw - Atmosphere : raw ) / PerUnit );
		}

		private double FromDisplay ( decimal shown, PressureBase b ) {
			// Inverse of ToDisplay: 0 bar gauge becomes 1013250 dyn/cm² absolute.
			return (double) shown * PerUnit + ( b == PressureBase.Gauge ? Atmosphere : 0 );
		}

		private void ShowUnits () {
			ventUnitsLabel.Text = outletUnitsLabel.Text = pressureUnits.ToString ().ToLower ();
			// Raw values are untouched, so only the shown pressures change; raising both events
			// lets the bound boxes read the new display values, and no recalculation is needed.
			Raise ( InletPressureChanged );
			Raise ( OutletPressureChanged );
		}

		private void Raise ( EventHandler h ) {
			if ( h != null )
				h ( this, EventArgs.Empty );
		}

		private void SetRaw ( ref double field, double value, EventHandler changed ) {
			// Returning on an unchanged value stops the event from echoing back through the bound
			// box and skips a needless recalculation.
			if ( field == value )
				return;
			field = value;
			Raise ( changed );
			Recalculate ();
		}
		#endregion

		#region Properties
		public Solvent[] Solvents {
			get { return container.solvents; }
		}

		public SolventEnum CurrentSolvent {
			get { return currentSolvent; }
			set {
				currentSolvent = value;
				// Changing the index from code fires the combo's handler, which calls this setter
				// again, so Recalculate can run more than once for one change.
				solventBox.SelectedIndex = (int) value;
				Recalculate ();
			}
		}

		public Units PressureUnits {
			get { return pressureUnits; }
			set { pressureUnits = value; ShowUnits (); }
		}

		public PressureBase VentPressureBase {
			get { return ventBase; }
			// Changing the base keeps the raw pressure and moves only the shown value by one
			// atmosphere.
			set { ventBase = value; ventBaseBox.SelectedIndex = (int) value; ShowUnits (); }
		}

		public PressureBase OutletPressureBase {
			get { return outletBase; }
			set { outletBase = value; outletBaseBox.SelectedIndex = (int) value; ShowUnits (); }
		}

		public bool PressureBaseUIEnabled {
			get { return ventBaseBox.Enabled; }
			set { ventBaseBox.Enabled = outletBaseBox.Enabled = value; }
		}

		public decimal InletTemp {
			get { return (decimal) nInletTemp; }
			set { SetRaw ( ref nInletTemp, (double) value, InletTempChanged ); }
		}

		public decimal InletPressure {
			get { return ToDisplay ( nVentPressure, ventBase ); }
			// The shown value is turned back into absolute dyn/cm² with the current units and vent
			// base before it is stored.
			set { SetRaw ( ref nVentPressure, FromDisplay ( value, ventBase ), InletPressureChanged ); }
		}

		public decimal OutletPressure {
			get { return ToDisplay ( nOutletPressure, outletBase ); }
			set { SetRaw ( ref nOutletPressure, FromDisplay ( value, outletBase ), OutletPressureChanged ); }
		}

		public decimal VentFlow {
			get { return (decimal) nVentFlow; }
			set { SetRaw ( ref nVentFlow, (double) value, VentFlowChanged ); }
		}

		public decimal InjectedVolume {
			get { return (decimal) nInjectedVolume; }
			set { SetRaw ( ref nInjectedVolume, (double) value, InjectedVolumeChanged ); }
		}

		public decimal ResidualSolvent {
			get { return (decimal) nResidualSolvent; }
			set { SetRaw ( ref nResidualSolvent, (double) value, ResidualSolventChanged ); }
		}

		/// <summary>
		/// Temperature, flow, volume and residual go through the decimal setters, while the two raw
		/// pressure setters write the field directly, skipping display conversion.
		/// </summary>
		public double NInletTemp { get { return nInletTemp; } set { InletTemp = (decimal) value; } }
		public double NVentPressure { get { return nVentPressure; } set { SetRaw ( ref nVentPressure, value, InletPressureChanged ); } }
		public double NOutletPressure { get { return nOutletPressure; } set { SetRaw ( ref nOutletPressure, value, OutletPressureChanged ); } }
		public double NVentFlow { get { return nVentFlow; } set { VentFlow = (decimal) value; } }
		public double NInjectedVolume { get { return nInjectedVolume; } set { InjectedVolume = (decimal) value; } }
		public double NResidualSolvent { get { return nResidualSolvent; } set { ResidualSolvent = (decimal) value; } }

		/// <summary>Suggested injection rate in µL/min; setting it gives the vent time for that rate.</summary>
		public double InjectionRate {
			get { return injectionRate; }
			// Derives both times from the given rate without updating the labels; the next input
			// change reruns Recalculate and overwrites all three. A rate of 0 gives an infinite
			// vent time.
			set {
				injectionRate = value;
				suggVentTime = nInjectedVolume / value;
				valveTime = suggVentTime / 2.0;
			}
		}

		public double SuggVentTime { get { return suggVentTime; } set { suggVentTime = value; } }
		public double ValveTime { get { return valveTime; } set { valveTime = value; } }

		/// <summary>
		/// Setting a limit past the current value makes NumericUpDown move its Value into the new
		/// range.
		/// </summary>
		public decimal MinimumInjectedVolume { get { return volumeBox.Minimum; } set { volumeBox.Minimum = value; } }
		public decimal MaximumInjectedVolume { get { return volumeBox.Maximum; } set { volumeBox.Maximum = value; } }
		public decimal MinimumVentFlow { get { return ventFlowBox.Minimum; } set { ventFlowBox.Minimum = value; } }
		public decimal MaximumVentFlow { get { return ventFlowBox.Maximum; } set { ventFlowBox.Maximum = value; } }
		public decimal MinimumInletTemperature { get { return tempBox.Minimum; } set { tempBox.Minimum = value; } }
		public decimal MaximumInletTemperature { get { return tempBox.Maximum; } set { tempBox.Maximum = value; } }

		/// <summary>
		/// These flags only grey out the label or box; the calculation goes on as before.
		/// </summary>
		public bool InjectionRateEnabled { get { return rateLabel.Enabled; } set { rateLabel.Enabled = value; } }
		public bool InjectedVolumeEnabled { get { return volumeBox.Enabled; } set { volumeBox.Enabled = value; } }
		public bool ResidualSolventEnabled { get { return residualBox.Enabled; } set { residualBox.Enabled = value; } }
		public bool SuggVentTimeEnabled { get { return ventTimeLabel.Enabled; } set { ventTimeLabel.Enabled = value; } }
		public bool ValveTimeEnabled { get { return valveTimeLabel.Enabled; } set { valveTimeLabel.Enabled = value; } }

		public Color PanelColor { get { return panel.BackColor; } set { panel.BackColor = value; } }
		#endregion
	}
}
