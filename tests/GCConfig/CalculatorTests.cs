/*
 * Checks the GC model's flow calculators, column-calibration and catalogue dialogs, backflush
 * calculator and solvent-elimination wizard against known numbers. Each test runs its body through
 * Ui.Run and most load a GC from the shared fixture. Modal dialogs are driven by Ui.Dialog, which
 * starts the dialog and is given scripted actions that fill fields and click buttons, plus a list
 * that collects the messages shown. Calibration tests point the column table adapter's static
 * DataFile at a fresh temporary XML file before opening the dialog, so the dialog reads and writes
 * that file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace Tests.GCConfig
{
    /// <summary>
    /// Every test class in the "GCModel windows" collection runs one at a time under xUnit, so
    /// tests that open forms and set static state do not overlap.
    /// </summary>
    [Collection("GCModel windows")]
    public class CalculatorTests : IClassFixture<GCConfigFixture>
    {
        /// <summary>
        /// Factor the tests multiply psi values by to get the model's pressure unit, and divide by
        /// to read pressures back in psi.
        /// </summary>
        const double Psi = 68947.572931683613;
        readonly GCConfigFixture fx;

        /// <summary>
        /// xUnit creates one GCConfigFixture for the class and hands the same instance to every
        /// test.
        /// </summary>
        public CalculatorTests(GCConfigFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>A string of the editors' resources (GCModel.i18N).</summary>
        public static string Text(string key)
        {
            // A new ResourceManager is built on each call; GetString returns null for a key the
            // resources lack, which would make a message comparison fail rather than throw.
            return new System.Resources.ResourceManager("Agilent.Analytical.GC7890.GCModel.i18N", typeof(MethodEditor).Assembly).GetString(key);
        }

        /// <summary>
        /// Nominal 30 m column of 0.00032 diameter and 2.5e-7 film with no calibration, heated by
        /// the oven, for the calculator that takes a column directly.
        /// </summary>
        static GC_ColumnInfo Column30m()
        {
            return new GC_ColumnInfo { Present = true, NominalLength = 30, NominalDiameter = 0.00032, FilmThickness = 2.5e-7, CalibrationMode = CalibrationModeID.None, HeaterID = ThermalZoneID.Oven };
        }

        [Fact]
        public void PFVCalculatorGivesFlowVelocityAndHoldupFromOneOfThem()
        {
            Ui.Run(() =>
            {
                // The calculator is used without a host form; Visible and ValidateChildren are
                // read straight from the control.
                PFVCalculator calc = new PFVCalculator();
                int raised = 0;
                calc.NewValues += delegate { raised++; };
                // Oven at 50 C, helium, outlet 0 and a 100 psi upper pressure limit that later
                // makes 150 psi invalid.
                calc.SetParameters(50, GasID.Helium, ThermalZoneID.Oven, Column30m(), 0, 100 * Psi);
                Assert.True(calc.Visible);
                calc.Pin = 10 * Psi;
                calc.Recalculate(PFVCalculator.IndepedentVariable.Pressure);
                // SetParameters plus one Recalculate has raised NewValues exactly once.
                Assert.Equal(1, raised);
                // Poiseuille for helium at 50 C through 30 m x 0.32 mm at 10 psi: about 2.1 mL/min.
                Assert.Equal(2.08, calc.Q, 2);
                Assert.Equal(34.27, calc.v, 2);
                // Hold-up follows from the velocity: with v = 34.27 it is 30 / (0.6 × 34.27) ≈
                // 1.46.
                Assert.Equal(30 / (0.6 * calc.v), calc.Holdup, 6);
                Assert.True(calc.ValidateChildren());

                // From the hold-up back to the same pressure and flow.
                double q = calc.Q;
                // Solving from the hold-up just computed must land back on the 10 psi input, which
                // checks that the pressure and hold-up directions invert each other.
                calc.Recalculate(PFVCalculator.IndepedentVariable.Holdup, calc.Holdup);
                Assert.Equal(10.0, calc.Pin / Psi, 4);
                Assert.Equal(q, calc.Q, 4);

                // Above the 100 psi the system gives, the flow is out of range; a negative flow hides the calculator.
                calc.Recalculate(PFVCalculator.IndepedentVariable.Pressure, 150 * Psi);
                Assert.False(calc.ValidateChildren());
                // A negative flow is asserted to hide the calculator rather than only fail
                // validation.
                calc.Recalculate(PFVCalculator.IndepedentVariable.Flow, -1);
                Assert.False(calc.Visible);
            });
        }

        [Fact]
        public void PFVHCalculatorSolvesTheColumnThroughTheGC()
        {
            Ui.Run(() =>
            {
                GasChromatograph gc = fx.Load();
                PFVHCalculator calc = new PFVHCalculator();
                calc.OperatingMode = PFVHCalculator.ShowItems.ShowAll;
                // Index 2 is the third column of the loaded GC; the last two arguments are the
                // outlet pressure and the 100 psi limit.
                calc.SetParameters(gc, 2, GasID.Helium, 0, 100 * Psi);
                // Column 3 of the GC: 30 m x 0.53 mm, 1 um film, oven at 40 C.
                calc.Recalculate(PFVHCalculator.IndepedentVariable.Pressure, 10 * Psi);
                Assert.Equal(16.38, calc.Q, 2);
                Assert.Equal(95.67, calc.v, 2);
                Assert.Equal(30 / (0.6 * calc.v), calc.Holdup, 6);
                double holdup = calc.Holdup;
                calc.Recalculate(PFVHCalculator.IndepedentVariable.Flow, 8);
                // Halving the flow to 8 must lower the inlet pressure and lengthen the hold-up, so
                // the solver moves both in the physical direction.
                Assert.True(calc.Pin < 10 * Psi && calc.Holdup > holdup);
                calc.Recalculate(PFVHCalculator.IndepedentVariable.Holdup, holdup);
                Assert.Equal(10.0, calc.Pin / Psi, 3);
                Assert.True(calc.ValidateChildren());
                // 1000 mL/min needs more than the 100 psi the system gives.
                calc.Recalculate(PFVHCalculator.IndepedentVariable.Flow, 1000);
                Assert.False(calc.ValidateChildren());
            });
        }

        /// <summary>The calibration dialog's database (stand-in file) with one installed column row.</summary>
        static string CalibrationDb(string id)
        {
            // A new GUID in the name gives each call its own file, so tests never share stored
            // calibrations.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "helper9-6890COL-" + Guid.NewGuid().ToString("N") + ".xml");
            _6890COLDataSet.InstalledColumnDataTable table = new _6890COLDataSet.InstalledColumnDataTable();
            // One row keyed by the column's serial number, which is how the calibration dialog
            // finds the installed column.
            table.AddInstalledColumnRow(id, "Maker", "wax-30", 3000, 530, 100, 250);
            // The schema is written with the data so the table adapter can read the typed table
            // back.
            table.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
            Agilent.Analytical.GC7890.GCModel._6890COLDataSetTableAdapters.InstalledColumnTableAdapter.DataFile = file;
            return file;
        }

        static double Raw(object dialog, string box)
        {
            // Reads the value the dialog's qtyProvider holds for the named box, unconverted, so
            // assertions and computed inputs use the model's units, not the displayed ones.
            return Ui.Field<Agilent.Analytical.UIShared.QuantityProvider>(dialog, "qtyProvider").GetRawValue(Ui.Field<Control>(dialog, box));
        }

        /// <summary>The hold-up the calibration dialog's own conditions give for a column of length L and diameter D.</summary>
        static double HoldupFor(Form dialog, double L, double D, double film)
        {
            // Uses the dialog's own inlet pressure, outlet pressure and temperature, so the
            // hold-up typed in is exactly what the dialog's solver inverts to the given length or
            // diameter.
            return Agilent.Analytical.GC7890.FlowEngine.ColumnHoldup(Raw(dialog, "tbPressureIn"), Raw(dialog, "tbPressureOut"), Raw(dialog, "tbTemp"), L, D, film, GasID.Helium);
        }

        [Fact]
        public void ColumnCalibrationSetsLengthThenDiameterFromAMeasuredHoldup()
        {
            Ui.Run(() =>
            {
                GasChromatograph gc = fx.Load();
                // Taken by value into info and passed by ref, so calibratecol's result is read
                // from this local.
                GC_ColumnInfo info = gc.GCColumns.ColumnConfiguration[2];     // COL-4, 30 m x 530 um, 1 um film
                string db = CalibrationDb(info.SerialNumber);
                List<string> messages = new List<string>();
                // The scripted actions follow the expected order of dialogs: the length dialog
                // twice because the first entry is refused, then the diameter dialog, then the
                // main dialog's OK.
                DialogResult result = Ui.Dialog(() => ColCalMain.calibratecol(ref info, gc, "3"), messages,
                    () => Ui.Click(Ui.Open<ColCalMain>(), "btnCalSetLength"),
                    () => { ColCalLength d = Ui.Open<ColCalLength>(); Ui.SetRaw(d, "tbEstLength", 3000 + 600); Ui.Click(d, "btnOk"); },
                    () => { ColCalLength d = Ui.Open<ColCalLength>(); Ui.SetRaw(d, "tbEstLength", 2950); Ui.Click(d, "btnOk"); },
                    () => Ui.Click(Ui.Open<ColCalMain>(), "btnCalCalcDiameter"),
                    () => { ColCalCalcDiam d = Ui.Open<ColCalCalcDiam>(); Ui.SetRaw(d, "tbHoldUpTime", HoldupFor(d, 30, 0.000500, 1e-6)); Ui.Click(d, "btnOk"); },
                    () => Ui.Click(Ui.Open<ColCalMain>(), "btnOk"));
                // 6 m off the maker's length is refused; 29.5 m is taken.
                Assert.Equal(new[] { Text("CAL_ERR_LengthMustBeWithin5M") }, messages.ToArray());
                // The refused 36 m (3000 + 600 cm) is 6 m from the nominal 30 m; the accepted 2950
                // cm becomes 29.5 m.
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(29.5, info.CalculatedLength, 6);
                // The hold-up was computed for 500 um at the calibrated 30 m, so the dialog
                // recovers 0.000500 rather than the nominal 530 um.
                Assert.Equal(0.000500, info.CalculatedDiameter, 7);
                Assert.Equal(CalibrationModeID.ModeCalcLength, info.CalibrationMode);
                // The calibration is kept in the dialog's database (cm, um).
                System.Data.DataSet stored = new System.Data.DataSet();
                // The XML is reread through a plain DataSet, which checks the file the dialog
                // saved rather than any object still in memory.
                stored.ReadXml(db);
                System.Data.DataRow row = stored.Tables[0].Rows[0];
                Assert.Equal(2950.0, Convert.ToDouble(row["Calculated_Length"]), 6);
                Assert.Equal(500.0, Convert.ToDouble(row["Calculated_Diameter"]), 3);
            });
        }

        [Fact]
        public void ColumnCalibrationCalculatesTheLengthAndRefusesAnImpossibleHoldup()
        {
            Ui.Run(() =>
            {
                GasChromatograph gc = fx.Load();
                GC_ColumnInfo info = gc.GCColumns.ColumnConfiguration[2];
                // The returned file name is not needed; setting DataFile is what matters.
                CalibrationDb(info.SerialNumber);
                List<string> messages = new List<string>();
                DialogResult result = Ui.Dialog(() => ColCalMain.calibratecol(ref info, gc, "3"), messages,
                    () => Ui.Click(Ui.Open<ColCalMain>(), "btnCalCalcLength"),
                    () => { ColCalCalcLen d = Ui.Open<ColCalCalcLen>(); Ui.SetRaw(d, "tbHoldUpTime", 0.0001); Ui.Click(d, "btnOk"); },
                    () => { ColCalCalcLen d = Ui.Open<ColCalCalcLen>(); Ui.SetRaw(d, "tbHoldUpTime", HoldupFor(d, 28, 0.00053, 1e-6)); Ui.Click(d, "btnOk"); },
                    () => Ui.Click(Ui.Open<ColCalMain>(), "btnOk"));
                // A hold-up shorter than any length allows is refused; the one of a 28 m column gives 28 m.
                Assert.Equal(new[] { Text("CAL_ERR_CantCalculate") }, messages.ToArray());
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(28, info.CalculatedLength, 3);
                // Calculating the length sets ModeTrimLength, where the previous test's
                // set-length-then-diameter path gave ModeCalcLength.
                Assert.Equal(CalibrationModeID.ModeTrimLength, info.CalibrationMode);
            });
        }

        [Fact]
        public void AddColumnModelTakesTheDimensionsAndRefusesBlankFields()
        {
            Ui.Run(() =>
            {
                // The returned GC is not used; loading it is what supplies the metadata the dialog
                // reads.
                fx.Load();      // the oven limits of the GC's metadata bound the maximum temperature
                ColAddCat dlg = new ColAddCat();
                List<string> messages = new List<string>();
                // The first OK has manufacturer and model but no description; only one message is
                // recorded, naming the description through its label's text.
                DialogResult result = Ui.Dialog(dlg.ShowDialog, messages,
                    () => { Ui.Field<ComboBox>(dlg, "cboManufacturer").Text = "Maker"; Ui.Field<TextBox>(dlg, "tbModelNumber").Text = "wax-30"; Ui.Click(dlg, "btnOk"); },
                    () =>
                    {
                        Ui.Field<TextBox>(dlg, "tbDescription").Text = "polyethylene glycol";
                        Ui.SetRaw(dlg, "tbLength", 30);
                        Ui.SetRaw(dlg, "tbDiameter", 0.00025);
                        Ui.SetRaw(dlg, "tbFilmThickness", 2.5e-7);
                        Ui.SetRaw(dlg, "tbMaxTemperature", 250);
                        Ui.Click(dlg, "btnOk");
                    });
                // The blank description is refused; then the model is taken in the catalogue's units (cm, um, 10 nm).
                Assert.Equal(new[] { Ui.Field<Label>(dlg, "lblDescription").Text + " " + Text("CAL_ERR_CantBeBlank") }, messages.ToArray());
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("Maker", dlg.m_manufacturer);
                // Conversions into catalogue units: 30 m to 3000, 0.00025 to 250, 2.5e-7 to 25;
                // the 250 maximum temperature is kept as is.
                Assert.Equal(3000, dlg.m_nomlength);
                Assert.Equal(250, dlg.m_nomdiameter);
                Assert.Equal(25, dlg.m_filmthickness);
                Assert.Equal(250, dlg.m_maxtemp);
            });
        }

        [Fact]
        public void BackflushCalculatorGivesAuxPressureFlowsAndVoidTime()
        {
            Ui.Run(() =>
            {
                GasChromatograph gc = fx.Load();
                GC_ColumnInfo[] cols = gc.GCColumns.ColumnConfiguration;
                // Column 1 runs from the front inlet to the aux EPC's channel 1, column 2 from there to the FID.
                List<Backflush.FlowPath> paths = new List<Backflush.FlowPath> { new Backflush.FlowPath(0, cols[0], "Front inlet"), new Backflush.FlowPath(1, cols[1], "FID") { maxFlow = 10 } };
                // NaN leaves the starting pressure for the dialog to choose.
                Backflush.PurgeSource aux = new Backflush.PurgeSource(gc, PneumaticConnectionEnum.apc1ch1Sr) { Pressure = double.NaN };
                List<string> messages = new List<string>();
                DialogResult result = Ui.Dialog(() => dlgBackflushMethod.DoBackflushCalculations(gc, paths, aux), messages,
                    () =>
                    {
                        dlgBackflushMethod d = Ui.Open<dlgBackflushMethod>();
                        // The aux pressure starts at the most the detector path allows: its 10 mL/min.
                        Assert.Equal(paths[1].allowablePressure, Raw(d, "txtBackflushPressure"));
                        Assert.Equal(68.6, Raw(d, "txtBackflushPressure") / Psi, 1);
                        Assert.Equal(10, paths[1].actualFlow, 6);
                        Assert.Equal(9.95, Raw(d, "txtBackflow"), 2);
                        // With the 3 min post run and a 0.149 void time, the void-volume count is
                        // about 3 / 0.149 ≈ 20.
                        Assert.Equal(0.149, Raw(d, "txtVoidTime"), 3);
                        // The method's 3 min post run is kept and counted in void volumes.
                        Assert.Equal(3, Raw(d, "txtBackflushTime"));
                        Assert.Equal(3 / Raw(d, "txtVoidTime"), Raw(d, "txtVoidVolumes"), 6);

                        // 80 psi pushes more than the detector takes: flagged, and the review warns.
                        Ui.SetRaw(d, "txtBackflushPressure", 80 * Psi);
                        // The handler is invoked directly so the dialog recomputes flows from the
                        // new pressure before the checks below.
                        Ui.Call(d, "txtBackflushPressure_Validated", null, EventArgs.Empty);
                        Assert.True(paths[1].actualFlow > 10);
                        // Yellow marks the pressure whose detector flow exceeds maxFlow.
                        Assert.Equal(System.Drawing.Color.Yellow, Ui.Field<TextBox>(d, "txtBackflushPressure").BackColor);
                        Assert.True(Raw(d, "txtBackflow") > 9.95);
                        Ui.Click(d, "btnOK");
                    });
                Assert.Equal(DialogResult.OK, result);
                // The warning is the first message shown after OK, which the dialog raises because
                // the flow was left above the limit.
                Assert.Contains(Text("BFReviewWarning"), messages[0]);
                // The post-run setpoints: aux channel at 80 psi, the front inlet at 1 psi.
                Assert.Equal(80, gc.ContextualMethod.method.GC.AuxPressure[0].Pressure.PostRunValue / Psi, 6);
                // The dialog writes its results into the GC's contextual method as post-run
                // values, aux and inlet separately.
                Assert.Equal(1, gc.ContextualMethod.method.GC.Inlet[0].Setpoints.Pressure.PostRunValue / Psi, 6);
            });
        }

        static WizardData RunSolventWizard(double volume, List<string> messages)
        {
            // Fixed inputs for every run: 10 uL syringe, hexane, and kPa so the wizard's psi
            // result must be converted.
            WizardData wd = new WizardData();
            wd.SyringeCapacity = 10;
            wd.InjectorModelNumber = "G4513B";
            wd.InjectionVolume = volume;
            wd.CurrentSolventID = SolventVentCalculator.SolventEnum.hexane;
            wd.GCPressureUnits = Agilent.Analytical.UIShared.Units.EPressureUnits.kPa;
            // The wizard starts at Step1; three Next clicks reach Finish, which the assertion on
            // FormToShow checks.
            Navigator nav = new Navigator { FormToShow = Navigator.navigatorIndex.Step1 };
            dlgSolventElimWizard dlg = new dlgSolventElimWizard(wd, nav);
            DialogResult result = Ui.Dialog(dlg.ShowDialog, messages,
                () => Ui.Click(dlg, "btnNext"), () => Ui.Click(dlg, "btnNext"), () => Ui.Click(dlg, "btnNext"));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(Navigator.navigatorIndex.Finish, nav.FormToShow);
            return wd;
        }

        [Fact]
        public void SolventEliminationWizardResultStaysInTheMethod()
        {
            Ui.Run(() =>
            {
                // The GC with a GSV front inlet in purged packed mode, and no sampler.
                GCContextualMethod cm = fx.Load().ContextualMethod;
                // Changing the configuration and method before constructing the GasChromatograph
                // makes the editor build its GSV inlet controls for purged packed mode.
                cm.configuration.GCConfiguration.Fixed.Inlet[0].TypeID = DeviceTypeID.GSV;
                cm.method.GC.Inlet[0].Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.PurgedPackedMode;
                GasChromatograph gc = new GasChromatograph(cm);
                // The editor is shown on a real form so its controls are created and laid out
                // before the button is clicked.
                using (Form form = new Form { Size = new System.Drawing.Size(1100, 800) })
                {
                    MethodEditor me = new MethodEditor { Dock = DockStyle.Fill };
                    form.Controls.Add(me);
                    form.Show();
                    me.Setup(gc, false);
                    TabControl pages = Ui.Field<TabControl>(me, "tabEditor");
                    TabPage shown = pages.SelectedTab;
                    SSIZMethodControl gsv = Controls(me).OfType<SSIZMethodControl>().First();
                    // Selects every tab page enclosing the inlet control, from the inside out, so
                    // the button is on a visible page.
                    for (Control c = gsv; c != null; c = c.Parent)
                        if (c is TabPage && c.Parent is TabControl) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                    // Lets pending window messages run so the tab changes take effect before the
                    // click.
                    Application.DoEvents();
                    // Returns a new action per call, one per Next click of the wizard opened from
                    // the inlet panel.
                    Func<Action> next = () => () => Ui.Click(Ui.Open<dlgSolventElimWizard>(), "btnNext");
                    // Null messages means no message list is collected; the three actions answer
                    // the wizard's three Next clicks.
                    Ui.Dialog(() => { Ui.Click(Ui.Field<InletMode>(gsv, "inletModepnl"), "btnSolventElimCalc"); return DialogResult.OK; }, null, next(), next(), next());
                    // Extract copies the editor's values into the method, which is where the
                    // wizard's result is asserted.
                    me.Extract();
                    // Back to the page shown before, which the editor remembers for the other tests.
                    pages.SelectedTab = shown;
                    me.Extract();
                }
                // The wizard's vent and purge, in place of the method's 20 mL/min purge at 0.75 min.
                InletMethodSetpointsOperation op = gc.ContextualMethod.method.GC.Inlet[0].Setpoints.Operation;
                Assert.Equal(100, op.VentFlow);
                Assert.Equal(60, op.PurgeFlow);
                // The wizard sets purge time 2.5 after the vent time.
                Assert.Equal(op.VentTime + 2.5, op.PurgeTime, 6);
            });
        }

        static IEnumerable<Control> Controls(Control c)
        {
            // Depth-first walk: each child is yielded before its own descendants, so every control
            // in the tree comes out once.
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in Controls(k)) yield return d;
            }
        }

        [Fact]
        public void SolventEliminationWizardSuggestsVentAndPurgeTimes()
        {
            Ui.Run(() =>
            {
                List<string> messages = new List<string>();
                WizardData wd = RunSolventWizard(5, messages);
                Assert.Empty(messages);
                Assert.Equal(SolventVentCalculator.SolventEnum.hexane, wd.CurrentSolventID);
                // Below hexane's boiling point (68.7 C), rounded to 5 C.
                Assert.Equal(20, wd.InletTemperature);
                // The calculator's vent pressure (5 psi gauge) comes back in the GC's units, kPa.
                Assert.Equal(34.47, wd.VentPressure, 2);
                Assert.Equal(100, wd.VentFlowRate);
                Assert.InRange(wd.VentTime, 0.01, 1.0);
                Assert.Equal(wd.VentTime + 2.5, wd.PurgeTime, 6);
                // The oven's initial hold is set to the purge time.
                Assert.Equal(wd.PurgeTime, wd.OvenInitialHoldTime);
                Assert.True(wd.InjectionVolumeIncluded);
                Assert.True(wd.InjectionRateIncluded);

                // 8 uL is more than half the 10 uL syringe: the summary warns and leaves the volume out.
                messages.Clear();
                wd = RunSolventWizard(8, messages);
                // Exactly one message, the summary's warning about the volume.
                Assert.Single(messages);
                Assert.False(wd.InjectionVolumeIncluded);
                // Leaving the volume out does not change the 2.5 gap between vent and purge.
                Assert.Equal(wd.VentTime + 2.5, wd.PurgeTime, 6);
            });
        }
    }
}
