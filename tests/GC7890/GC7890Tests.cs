/*
 * Exercises the shared GC editor helpers without an instrument: translated enum texts, the
 * QuantityProvider binding of text boxes and its range checks, pressure and time unit conversion,
 * settings files and library config flags, temperature-ramp arithmetic, the Poiseuille column-flow
 * engine and its calibration, XML round trips, the status-event ring, signal descriptions, a
 * circular buffer and synthetic test signals. Some helpers keep static state, namely the current
 * pressure units and the saved model number. Each test that changes one restores it in a finally
 * block. The QuantityProvider tests show a form and pump messages so binding and focus-driven
 * validation take place.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace Tests.GC7890
{
    // One class: the tests share the static pressure units and the saved model number.
    public class GC7890Tests
    {
        /// <summary>
        /// A member with no translation key, to see how Display handles a missing key.
        /// </summary>
        private enum Untranslated { NoSuchKeyForTest }

        [Fact]
        public void TranslatedEnumTextsListsAndCombos()
        {
            // keys are found whatever their case (PSI for psi); the text maps back to the member
            Assert.Equal(u18N.PSI, GCLists.PressureUnits.Display(PressureUnitsEnum.psi));
            Assert.Equal(PressureUnitsEnum.kPa, GCLists.PressureUnits.Match(u18N.KPA));
            Assert.Equal(u18N.ON, GCLists.OnOffIds.Display(OnOffState.On));
            Assert.Equal(u18N.He, GCLists.GasIds.Display(GasID.Helium));
            // A member without a translation is shown as its name in angle brackets.
            Assert.Equal("<NoSuchKeyForTest>", new i18NEnum<Untranslated>().Display(Untranslated.NoSuchKeyForTest));

            // The default model has four analog-out signals, the first being the front detector.
            Assert.Equal(4, GCLists.AOSignals().Length);
            Assert.Equal("Front Detector", GCLists.AOSignals()[0]);
            // The 7820A model offers only two; the model is restored in finally because it is
            // static and shared.
            Utility.SetSavedModelNumber(u18N.MODEL_7820A);
            try { Assert.Equal(2, GCLists.AOSignals().Length); }
            finally { Utility.SetSavedModelNumber(u18N.DEFAULT_MODEL_NAME); }

            ComboBox combo = new ComboBox();
            // LoadList adds one item for each enum member, in declaration order, with its
            // translated text.
            WrapEnum<OnOffState>.LoadList(combo);
            Assert.Equal(Enum.GetValues(typeof(OnOffState)).Length, combo.Items.Count);
            Assert.Equal(u18N.OFF, combo.Items[0].ToString());
            // GetItem finds the combo item wrapping the given member.
            Assert.Equal(OnOffState.On, WrapEnum<OnOffState>.GetItem(combo.Items, OnOffState.On).Value);
        }

        /// <summary>
        /// Adds the box to the form and gives it a units type and a raw value; the box is bound
        /// only when StartupBinding runs.
        /// </summary>
        private static TextBox BoundBox(Form form, QuantityProvider qp, UnitsTypes units, double raw)
        {
            TextBox box = new TextBox();
            form.Controls.Add(box);
            qp.SetA0_UnitsType(box, units);
            qp.SetRawValue(box, raw);
            return box;
        }

        /// <summary>
        /// Sets the text and pushes it through the box's Text binding, as leaving the box would;
        /// the binding exists only after StartupBinding.
        /// </summary>
        private static void Type(TextBox box, string text)
        {
            box.Text = text;
            box.DataBindings["Text"].WriteValue();
        }

        [Fact]
        public void QuantityProviderShowsParsesAndRangeChecks()
        {
            using (Form form = new Form())
            {
                Container components = new Container();
                // The provider is added to this container, and disposing the container ends the
                // test's bindings.
                QuantityProvider qp = new QuantityProvider(components);
                TextBox time = BoundBox(form, qp, UnitsTypes.Time, 2.5);
                TextBox volume = BoundBox(form, qp, UnitsTypes.Volume, 5);
                qp.SetEmptyPrompt(volume, "use method value");
                int changes = 0;
                // Counts StateChanged events from here on, so setting up the boxes does not count.
                qp.StateChanged += (s, e) => changes++;
                qp.StartupBinding();
                form.Show();
                // Pumping messages lets the shown form finish creating and binding its boxes
                // before any text is read.
                Application.DoEvents();

                // A raw time of 2.5 is shown in minutes, with the unit appended.
                Assert.Equal("2.5 " + u18N.minute, time.Text);
                // typed units are converted: 30 seconds are half a minute
                Type(time, "30 " + u18N.second);
                // Time is kept raw in minutes, so 30 s becomes 0.5.
                Assert.Equal(0.5, qp.GetRawValue(time), 12);
                Assert.True(qp.AreOK());
                // a change is a new state; checking or re-entering the same value is not
                Type(time, "0.5");
                // Only the change from 2.5 to 0.5 counted; re-entering 0.5 raised no event.
                Assert.Equal(1, changes);

                // above the 999.99 min limit: rejected, the raw value is kept and the error shown
                Type(time, "5000");
                // The 5000 is refused, so the raw value stays 0.5 and the box gets an error text.
                Assert.Equal(0.5, qp.GetRawValue(time), 12);
                Assert.NotEqual(string.Empty, qp.Errors.GetError(time));
                // Entering the error state is itself a new state and raises one event.
                Assert.Equal(2, changes);

                // an empty entry means "no value" where allowed
                Type(volume, "");
                // Clearing the box sets the raw value to NaN.
                Assert.True(double.IsNaN(qp.GetRawValue(volume)));
                qp.SetRawValue(volume, 4);
                qp.SetRawValue(volume, double.NaN);
                // Setting NaN from code shows the empty prompt instead of a number.
                Assert.Equal("use method value", volume.Text);
                Assert.True(qp.AreOK());

                qp.SetRawValue(time, 2000);
                // A raw value set from code is not range-checked on the way in, but AreOK then
                // reports it: 2000 min is over the limit.
                Assert.False(qp.AreOK());
                components.Dispose();
            }
        }

        [Fact]
        public void SetpointAndActualShowRawValuesInDisplayUnits()
        {
            using (Form form = new Form())
            {
                Container components = new Container();
                QuantityProvider qp = new QuantityProvider(components);
                SetpointAndActual spact = new SetpointAndActual();
                TextBox other = new TextBox();
                form.Controls.Add(spact);
                form.Controls.Add(other);
                qp.SetA0_UnitsType(spact, UnitsTypes.Temperature);
                // The setpoint box takes the maximum of 350 set on the SetpointAndActual control.
                qp.SetMaximumValue(spact, 350);
                qp.StartupBinding();
                form.Show();

                spact.Setpoint = 250;
                spact.Actual = 249.5;
                Assert.Equal("250 " + u18N.degC, spact.SetpointTextBox.Text);
                // Both boxes are formatted in the display units, here degrees Celsius.
                Assert.Equal("249.5 " + u18N.degC, spact.ActualTextBox.Text);

                // an entry above the limit is refused, one within it taken
                spact.SetpointTextBox.Text = "400";
                // Moving focus from the setpoint box to the other box validates the entry;
                // DoEvents then runs the focus messages.
                spact.SetpointTextBox.Focus();
                other.Focus();
                Application.DoEvents();
                // 400 is over 350, so the setpoint stays 250.
                Assert.Equal(250, spact.Setpoint);
                spact.SetpointTextBox.Text = "300";
                spact.SetpointTextBox.Focus();
                other.Focus();
                Application.DoEvents();
                // 300 lies within the limit and is taken.
                Assert.Equal(300, spact.Setpoint);
                Assert.True(qp.AreOK());
                components.Dispose();
            }
        }

        [Fact]
        public void PressureUnitsConvertAndNotify()
        {
            string changed = null;
            PropertyChangedEventHandler handler = (s, e) => changed = e.PropertyName;
            // Records the name of the last property Units.Notifier reported changed; the handler
            // is removed in finally.
            Units.Notifier.PropertyChanged += handler;
            try
            {
                // psi is the starting unit, and other tests rely on it being restored.
                Assert.Equal(Units.EPressureUnits.psi, Units.Notifier.CurrentUnits);
                // raw pressure is dyn/cm²: 1 psi = 68947.57, 1 bar = 1e6, 1 kPa = 1e4
                Assert.Equal(1.0, Units.RawToDisplay(68947.572931684, UnitsTypes.Pressure), 9);
                Assert.Equal(u18N.PSI, Units.Notifier.DisplayPressureUnits);

                // Changing the units raises PropertyChanged with the name PressureUnits.
                Units.Notifier.CurrentUnits = Units.EPressureUnits.kPa;
                Assert.Equal("PressureUnits", changed);
                Assert.Equal(1.0, Units.RawToDisplay(1e4, UnitsTypes.Pressure), 9);
                // With true the unit text is appended, and a whole value prints with no decimals.
                Assert.Equal("1 " + u18N.KPA, Units.RawToFormat(1e4, UnitsTypes.Pressure, true));
                Units.Notifier.CurrentUnits = Units.EPressureUnits.bar;
                Assert.Equal(1.0, Units.RawToDisplay(1e6, UnitsTypes.Pressure), 9);

                double d = 2;
                // ConvertUnits turns a value given in the named unit into raw: 2 bar is 2 × 1e6
                // dyn/cm².
                Assert.True(Units.ConvertUnits(ref d, u18N.BAR, UnitsTypes.Pressure));
                Assert.Equal(2e6, d, 6);
                d = 3;
                Assert.True(Units.ConvertUnits(ref d, u18N.KPA, UnitsTypes.Pressure));
                Assert.Equal(3e4, d, 6);
                d = 2;
                // Raw time is in minutes, so 2 hours is 120.
                Assert.True(Units.ConvertUnits(ref d, u18N.hour, UnitsTypes.Time));
                Assert.Equal(120, d, 9);
                d = 2;
                // An unknown unit returns false and leaves the value unchanged.
                Assert.False(Units.ConvertUnits(ref d, "fortnight", UnitsTypes.Time));
                Assert.Equal(2, d);
            }
            finally
            {
                // Restores the static units so the other tests see psi again.
                Units.Notifier.CurrentUnits = Units.EPressureUnits.psi;
                Units.Notifier.PropertyChanged -= handler;
            }
        }

        [Fact]
        public void DriverSettingsPersistPerInstrument()
        {
            // one file is reused from run to run; a fresh value shows that it was written now
            double rate = new Random().Next(1, 100000) / 8.0;
            // Settings are stored per instrument: file EditorSettings.xml, section Tests.
            DriverSettings settings = new DriverSettings("EditorSettings.xml", "Tests");
            settings.SetValue("OvenRate", rate);
            settings.SetValue("ShowGraph", true);
            settings.SaveSettingsToFile();

            DriverSettings again = new DriverSettings("EditorSettings.xml", "Tests");
            // Keys are read back whatever their case: OvenRate is found as ovenrate.
            Assert.Equal(rate, again.GetDouble("ovenrate", 0));
            Assert.True(again.GetBoolean("ShowGraph", false));
            // A missing key returns the default given.
            Assert.Equal(7, again.GetInt32("Missing", 7));
        }

        [Fact]
        public void DriverFlagsComeFromTheLibraryConfig()
        {
            // The values come from the library's config file; the default is returned only when a
            // key is absent.
            Assert.Equal("VCM", Utility.GetConfigSetting<string>("ConfigEditors", "none"));
            Assert.Contains("GCModel.OvenEditor, ovn", Utility.GetConfigSetting<string>("Editors", ""));
            Assert.False(Utility.GetConfigSetting<bool>(Utility.AppSetting_UseControlParent, true));
            // The generic type follows the default, so a missing key yields 3 as an int.
            Assert.Equal(3, Utility.GetConfigSetting("NoSuchKey", 3));
        }

        [Fact]
        public void RampArithmetic()
        {
            // post-run 0; initial 50 held 2 min; 10 °C/min to 150, held 5 min
            RampControl rc = Utility.StringToRamp("0,50,2,10,150,5");
            // Hold 2 min, then (150 − 50) / 10 = 10 min of ramp, then a 5 min hold: 17 min.
            Assert.Equal(17, Utility.TotalRampTime(rc), 9);
            // At 8 min the ramp has run for 6 min from 50 at 10 per minute: 110.
            Assert.Equal(110, Utility.RampValue(rc, 8), 9);
            Assert.Equal(50, Utility.RampValue(rc, 1), 9);
            Assert.Equal(150, Utility.MaxRampValue(rc, true), 9);
            // With true the post-run value 0 is included as the minimum; with false the lowest
            // value of the program, 50, is.
            Assert.Equal(0, Utility.MinRampValue(rc, true), 9);
            Assert.Equal(50, Utility.MinRampValue(rc, false), 9);
            Assert.Equal("0,50,2,10,150,5", Utility.RampToString(rc));

            // a new run time stretches the final hold
            Ramp.SetNewRuntime(20, rc);
            // A 20 min run time adds the 3 missing minutes to the final hold, 5 + 3 = 8.
            Assert.Equal(8, rc.Ramp[0].HoldTime, 9);
            Assert.Equal(20, Utility.TotalRampTime(rc), 9);

            // the ramp editor shows the program and gives it back
            Ramp editor = new Ramp();
            // The editor is filled from the stretched ramp, and GetWSDLRamps gives the same
            // program back.
            editor.SetRamps(rc, 3, 20);
            RampControl back = editor.GetWSDLRamps();
            Assert.Equal("0,50,2,10,150,8", Utility.RampToString(back));
        }

        // Helium, 100 °C, 30 m x 250 µm, no film, 10 psi gauge in, atmosphere out. By hand:
        // η = 18.63 µPa·s (373.15/273.15)^0.696 = 23.148 µPa·s; pi = 170272.57 Pa, po = 101325 Pa;
        // outlet flow π r⁴ (pi² - po²) / (16 η L po) = 1.27576e-8 m³/s, at NTP (× po/1 atm ×
        // 298.15/373.15) = 0.61161 mL/min; outlet velocity r² (pi² - po²) / (16 η L po) = 0.25990 m/s,
        // j = 1.5 (P² - 1) / (P³ - 1) = 0.73045, average 18.984 cm/s, holdup 30 m / 0.18984 m/s = 2.6338 min.
        private const double PG = 689475.7293168, T = 100, L = 30, D = 250e-6;

        [Fact]
        public void ColumnFlowFollowsPoiseuille()
        {
            // All three use the same column and conditions as the comment above; the sixth
            // argument is the film thickness, 0.
            double flow = Agilent.Analytical.GC7890.FlowEngine.ColumnFlow(PG, 0, T, L, D, 0, GasID.Helium);
            double velocity = Agilent.Analytical.GC7890.FlowEngine.ColumnVelocity(PG, 0, T, L, D, 0, GasID.Helium);
            double holdup = Agilent.Analytical.GC7890.FlowEngine.ColumnHoldup(PG, 0, T, L, D, 0, GasID.Helium);
            // Tolerances are set to the precision of the by-hand figures.
            Assert.Equal(0.61161, flow, 4);
            Assert.Equal(18.984, velocity, 2);
            Assert.Equal(2.6338, holdup, 3);

            // the inverse calculations give back the stated column
            Assert.Equal(PG, Agilent.Analytical.GC7890.FlowEngine.ColumnPressure(flow, 0, T, L, D, 0, GasID.Helium), 0);
            // Each inverse call, fed the computed flow or velocity, must give back the input
            // pressure, diameter or length.
            Assert.Equal(PG, Agilent.Analytical.GC7890.FlowEngine.PressureFromVelocity(velocity, 0, T, L, D, 0, GasID.Helium), 0);
            Assert.Equal(D, Agilent.Analytical.GC7890.FlowEngine.DiameterFromFlow(PG, 0, T, flow, L, 0, GasID.Helium), 10);
            Assert.Equal(L, Agilent.Analytical.GC7890.FlowEngine.LengthFromFlow(PG, 0, T, flow, D, 0, GasID.Helium), 6);

            // a film narrows the bore; hydrogen is thinner than helium
            Assert.True(Agilent.Analytical.GC7890.FlowEngine.ColumnFlow(PG, 0, T, L, D, 0.25e-6, GasID.Helium) < flow);
            // Flow goes as 1 / viscosity, so more than twice the helium flow means hydrogen's
            // viscosity is below half of helium's.
            Assert.True(Agilent.Analytical.GC7890.FlowEngine.ColumnFlow(PG, 0, T, L, D, 0, GasID.Hydrogen) > 2 * flow);

            // a calibrated length is used once the column says so
            GC_ColumnInfo info = new GC_ColumnInfo { NominalLength = 15, CalculatedLength = L, NominalDiameter = D, CalibrationMode = CalibrationModeID.Length };
            // The nominal length says 15 m, but in Length calibration mode the calculated 30 m is
            // used, so the flow equals the 30 m flow.
            Assert.Equal(flow, Agilent.Analytical.GC7890.FlowEngine.ColumnFlow(PG, 0, T, info, GasID.Helium), 9);
        }

        [Fact]
        public void ColumnCalibrationMatchesMeasuredHoldup()
        {
            // Receive the calibrated length and diameter; the measured holdup is 1.1 times the
            // calculated 2.63379 min.
            double calL, calD;
            // a holdup 10 % longer than calculated: holdup grows with L², so L × √1.1 = 31.4643 m
            Assert.True(Agilent.Analytical.GC7890.FlowEngine.CalibrateColumn(out calL, out calD, PG, 0, T, L, D, 0, GasID.Helium,
                Agilent.Analytical.UIShared.FlowEngine.PNTP, 0, 1.1 * 2.63379, Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Speed));
            // In Speed mode only the length changes: 30 × √1.1 = 31.4643 m, with the diameter
            // untouched.
            Assert.Equal(31.4643, calL, 3);
            Assert.Equal(D, calD);
            // or a diameter narrower by √1.1: 238.366 µm
            Assert.True(Agilent.Analytical.GC7890.FlowEngine.CalibrateColumn(out calL, out calD, PG, 0, T, L, D, 0, GasID.Helium,
                Agilent.Analytical.UIShared.FlowEngine.PNTP, 0, 1.1 * 2.63379, Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Diameter));
            // Holdup goes as 1 / d², so in Diameter mode d = 250 µm / √1.1 = 238.366 µm, with the
            // length untouched.
            Assert.Equal(238.366e-6, calD, 9);
            Assert.Equal(L, calL);
            // far off: the size is limited and the calibration refused
            Assert.False(Agilent.Analytical.GC7890.FlowEngine.CalibrateColumn(out calL, out calD, PG, 0, T, L, D, 0, GasID.Helium,
                Agilent.Analytical.UIShared.FlowEngine.PNTP, 0, 100, Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Speed));
            // Neither a 100 min holdup nor one of 0 yields a column size within limits, so both
            // calibrations return false.
            Assert.False(Agilent.Analytical.GC7890.FlowEngine.CalibrateColumn(out calL, out calD, PG, 0, T, L, D, 0, GasID.Helium,
                Agilent.Analytical.UIShared.FlowEngine.PNTP, 0, 0, Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Speed));
        }

        [Fact]
        public void MethodObjectsCompareAndSerialize()
        {
            RampControl a = Utility.StringToRamp("0,50,2,10,150,5");
            // A ramp written to XML and read back gives the same program string.
            RampControl b = Utility.GetFromXml<RampControl>(Utility.PutToXml(a));
            Assert.Equal("0,50,2,10,150,5", Utility.RampToString(b));
            string why;
            // AreEqual compares field by field and, when they differ, says why in its out text.
            Assert.True(Utility.AreEqual(a, b, out why));
            b.Ramp[0].Next = 160;
            Assert.False(Utility.AreEqual(a, b, out why));
            Assert.False(string.IsNullOrEmpty(why));
        }

        /// <summary>
        /// Builds an event with only its time stamp set, the value the status-event ring orders by.
        /// </summary>
        private static EventUnion Ev(uint t) { return new EventUnion { TimeStamp = t }; }

        [Fact]
        public void StatusEventsFindTheNewEvents()
        {
            // a ring of 4 slots; the newest is before the oldest
            StatusEvents events = new StatusEvents(new[] { Ev(50), Ev(60), Ev(10), Ev(20) });
            // Sorted by time stamp, the ring's oldest events, 10 and 20, come first.
            Assert.Equal(new uint[] { 10, 20, 50, 60 }, Array.ConvertAll(events.GetSortedEvents(), e => e.TimeStamp));
            // two events were written over the oldest slots
            EventUnion[] added = events.SetEvents(new[] { Ev(50), Ev(60), Ev(70), Ev(80) });
            // Only events newer than the newest already held, 70 and 80, are returned as added.
            Assert.Equal(new uint[] { 70, 80 }, Array.ConvertAll(added, e => e.TimeStamp));
            // Passing the same slots again adds nothing.
            Assert.Empty(events.SetEvents(new[] { Ev(50), Ev(60), Ev(70), Ev(80) }));
        }

        [Fact]
        public void SignalInfoDescribesSignalsOneToFour()
        {
            GCContextualMethod method = new GCContextualMethod();
            method.configuration.GCConfiguration = new GC_Configuration();
            method.supplement.signal = new[] {
                new SignalSourceInfo { P0 = SignalSourceModuleID.FrontDetectorSignal, P3 = 20 },
                new SignalSourceInfo { P0 = SignalSourceModuleID.BackDetectorSignal, P3 = 50 },
                new SignalSourceInfo { P0 = SignalSourceModuleID.NotLoaded },
                new SignalSourceInfo { P0 = SignalSourceModuleID.FPD1, P3 = 10 } };
            method.supplement.firstSamplePreferences = 4;
            method.method = new Method { GC = new MethodGC { Oven = new OvenMethod { Setpoints = new OvenMethodSetpoints { Temperature = Utility.StringToRamp("0,50,2,10,150,5") } } } };

            ChromTraceInfoHelper info = new ChromTraceInfoHelper();
            ChromTraceRunInfoHelper run = new ChromTraceRunInfoHelper();
            // Signal 2 is the back detector entry, and the run info reads its settings from the
            // method.
            Utility.GetSignalInfo(2, method, ref info, ref run);
            Assert.Equal("GCO2A", info.SignalID);
            Assert.Equal("Back Signal", info.TraceName);
            Assert.Equal(1, run.SignalAssociation.SignalAssociation);
            Assert.True(run.Acquire);
            // Run time is the 17 min oven program in seconds.
            Assert.Equal(17 * 60, run.RunTime, 6);
            // The sample frequency is the signal's P3, 50.
            Assert.Equal(50, run.SampleFreq, 6);

            Utility.GetSignalInfo(3, method, ref info, ref run);
            // A NotLoaded source is not acquired.
            Assert.False(run.Acquire);

            ChromTraceInfoHelper none = new ChromTraceInfoHelper();
            Utility.GetSignalInfo(5, method, ref none, ref run);
            // Signal numbers run from 1 to 4; for 5 the info is set to null and nothing is
            // acquired.
            Assert.Null(none);
            Assert.False(run.Acquire);
        }

        [Fact]
        public void CircularBufferKeepsOneSlotFree()
        {
            // A capacity of 4 holds only 3 items, one slot always being kept free.
            CircularBuffer<int> buffer = new CircularBuffer<int>(4);
            buffer.AddItem(1);
            buffer.AddItem(2);
            buffer.AddItem(3);
            // Three items fill it without overflow.
            Assert.True(buffer.Full);
            Assert.False(buffer.OverflowStatus);
            buffer.AddItem(4);
            // A fourth item overflows: the size stays 3, and the oldest item, 1, is dropped, so 2
            // is read next.
            Assert.True(buffer.OverflowStatus);
            Assert.Equal(3, buffer.Size());
            Assert.Equal(2, buffer.GetNextItem());
        }

        [Fact]
        public void TestSignalGeneratorsMakePeaks()
        {
            // three Gaussians of area 100, 10, 1 and width 2, every 45 s from 15 s
            double[] data = TestSignal.TestPlot().SignalData(46, 1);
            // A Gaussian's height is its area over √(2πσ²); with width σ = 2 that is √(2π·4).
            Assert.Equal(100 / Math.Sqrt(2 * Math.PI * 4), data[15], 3);
            Assert.Equal(10 / Math.Sqrt(2 * Math.PI * 4), data[30], 3);
            // Sample 15 is a true maximum, higher than both its neighbours.
            Assert.True(data[15] > data[14] && data[15] > data[16]);

            // a beta peak has its top at the shift (0.2 of one time unit after the pulse)
            TestSignal beta = TestSignal.TestPlot();
            // The three decrements run before the beta generator is added, so only its peak is
            // left to locate.
            beta--; beta--; beta--;
            beta += new BetaGenerator(1, 10, 0, 0.2, 2);
            double[] b = beta.SignalData(100, 0.01);
            // With 0.01 between samples, the top at 0.2 falls at index 20.
            Assert.Equal(20, Array.IndexOf(b, Max(b)));

            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "0", "0", "0 0 1 2 3", "" });
            // A signal read from a temp file of numbers yields data; the file is deleted even on
            // failure.
            try { Assert.NotEmpty(TestSignal.FilePlot(file).SignalData(3, 1)); }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// Starts from double.MinValue, so an empty array returns that value.
        /// </summary>
        private static double Max(double[] values)
        {
            double m = double.MinValue;
            foreach (double v in values) m = Math.Max(m, v);
            return m;
        }
    }
}
