/*
 * UI tests that open the configuration dialogs on an STA thread of their own and drive them as a
 * user would. RunOk does most of the work: a WinForms timer firing inside the dialog's modal loop
 * presses OK, captures the text of a message box that OK raises, closes it and then the dialog, so
 * a test can check both the result and the exact message. Expected texts and list entries come
 * from the program's own resources, and private controls are reached by reflection through Field.
 * All tests share one xUnit collection, so they run one after another.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using msconfig.net;
using Xunit;

namespace Tests.MsConfig
{
    /// <summary>Drives the dialogs as a user would; needs an X display (Xvfb).</summary>
    [Collection("MsConfig")]
    public class MsConfigTests
    {
        /// <summary>
        /// GetString returns null for a resource name that is absent, which would show up as a
        /// failed comparison.
        /// </summary>
        private static readonly ResourceManager Res = new ResourceManager("msconfig.net.Properties.Resources", typeof(FormConfigureOneInstrument).Assembly);
        private static string R(string name) { return Res.GetString(name); }

        /// <summary>Runs the body on an STA thread of its own, as the program's UI thread.</summary>
        private static void OnUi(Action body)
        {
            // An exception in the body is caught on the UI thread and kept here, because thrown on
            // that thread it would not fail the test.
            Exception error = null;
            Thread ui = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            ui.SetApartmentState(ApartmentState.STA);
            // As a background thread, a dialog left open does not keep the process alive once the
            // 30-second wait gives up.
            ui.IsBackground = true;
            ui.Start();
            if (!ui.Join(TimeSpan.FromSeconds(30)))
                throw new TimeoutException("the dialog did not close");
            // The error is rethrown on the test thread with the original as inner exception, so
            // its stack trace survives.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        private static T Field<T>(object form, string name)
        {
            // A wrong field name makes GetField return null, and the call then fails with
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Shows the dialog with the start's initial values plus <paramref name="setup"/>, runs
        /// <paramref name="user"/> once it is shown, presses OK, and closes the message box that
        /// OK may raise (and then the dialog). Returns the dialog result and the message.
        /// </summary>
        private static DialogResult RunOk(Action<FormConfigureOneInstrument> setup, Action<FormConfigureOneInstrument> user, out string message, out FormConfigureOneInstrument form, string[] used = null, int instrument = 1)
        {
            // Holds the last message-box text seen; it stays null when OK raises no box.
            string text = null;
            FormConfigureOneInstrument f = new FormConfigureOneInstrument(instrument, "msconfig.chm", used ?? new string[0]);
            f.MSModel = R("IDS_NONE");
            f.GCModel = R("IDS_NONE");
            f.CTCPortName = R("IDS_ANGLEBRACKET_NONE");
            f.DataAnalysis = R("IDS_ENH_DISPLAY");
            f.DCPolarity = true;
            setup?.Invoke(f);
            bool clicked = false;
            // The modal dialog and a message box each run a message loop on this thread, so the
            // timer keeps firing inside both.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A message box of this thread comes first: its private text field is read, it is
                // closed, and that tick does nothing more.
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == "MessageBoxForm" && !open.InvokeRequired)
                    {
                        text = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                        open.Close();
                        return;
                    }
                }
                // The first tick without a box schedules the user actions and the OK click once;
                // on later ticks a dialog still showing after a refusal is closed.
                if (!clicked)
                {
                    clicked = true;
                    // Clicked from the dialog's own loop, so that the ticks go on inside the message box's.
                    f.BeginInvoke((Action)(() =>
                    {
                        user?.Invoke(f);
                        Field<Button>(f, "buttonOK").PerformClick();
                    }));
                }
                else if (f.Visible)
                    f.Close();
            };
            timer.Start();
            // ShowDialog returns OK only if OK passed every check; after a refusal it ends through
            // Close, so the result is not OK.
            DialogResult result = f.ShowDialog();
            timer.Stop();
            // The closed form is handed out so tests can read its properties as a caller would.
            message = text;
            form = f;
            return result;
        }

        private static void FillGood(FormConfigureOneInstrument f)
        {
            // Values that pass every check: a name, an alphanumeric serial, and MS and GC models
            // with distinct addresses.
            f.InstrumentName = "GCMS 1";
            f.SerialNumber = "US12345";
            f.MSModel = R("IDS_MS_5975");
            f.MSAddress = "127.0.0.2";
            f.GCModel = R("IDS_INLET_7890");
            f.GCAddress = "127.0.0.3";
        }

        [Fact]
        public void GoodInstrumentReturnsOkWithItsProperties()
        {
            OnUi(() =>
            {
                string message;
                FormConfigureOneInstrument f;
                Assert.Equal(DialogResult.OK, RunOk(FillGood, null, out message, out f));
                Assert.Null(message);
                Assert.Equal("GCMS 1", f.InstrumentName);
                Assert.Equal("US12345", f.SerialNumber);
                // Models are set by display string but read back as bare model numbers, here
                // "5975" and "7890".
                Assert.Equal("5975", f.MSModel);
                Assert.Equal("127.0.0.2", f.MSAddress);
                Assert.Equal("7890", f.GCModel);
                Assert.True(f.MSIncluded());
                Assert.True(f.GCIncluded());
                Assert.True(f.DCPolarity);
                // No sampler was chosen, so the port keeps its none entry; the edited number is
                // the one the dialog was opened with.
                Assert.Equal(R("IDS_ANGLEBRACKET_NONE"), f.CTCPortName);
                Assert.Equal(1, f.InstrumentNumberEdited);
            });
        }

        /// <summary>
        /// Each row starts from the good values and breaks one field: an empty or slash-containing
        /// name, an MS address with a leading-zero part or only three parts, a GC part above 255, a
        /// GC address equal to the MS one, a serial with a hyphen.
        /// </summary>
        [Theory]
        [InlineData("name", "", "ERR_NULL_INSTRUMENT_NAME")]
        [InlineData("name", "GC/MS", "ERR_ILLEGAL_INSTRUMENT_NAME")]
        [InlineData("ms", "127.0.0.02", "ERR_MS_IP_ADDRESS")]
        [InlineData("ms", "127.0.0", "ERR_MS_IP_ADDRESS")]
        [InlineData("gc", "127.0.0.256", "ERR_GC_IP_ADDRESS")]
        [InlineData("gc", "127.0.0.2", "ERR_SAME_IP_ADDRESS")]
        [InlineData("serial", "US-123", "ERR_ILLEGAL_SERIAL_NUMBER")]
        public void EachCheckRefusesWithItsMessage(string what, string value, string expected)
        {
            OnUi(() =>
            {
                string message;
                FormConfigureOneInstrument f;
                DialogResult r = RunOk(x =>
                {
                    FillGood(x);
                    if (what == "name") x.InstrumentName = value;
                    if (what == "ms") x.MSAddress = value;
                    if (what == "gc") x.GCAddress = value;
                    if (what == "serial") x.SerialNumber = value;
                }, null, out message, out f);
                Assert.NotEqual(DialogResult.OK, r);
                string text = R(expected);
                // The illegal-name message is a format string taking the name and the offending
                // character.
                if (expected == "ERR_ILLEGAL_INSTRUMENT_NAME")
                    text = string.Format(text, "GC/MS", '/');
                Assert.Equal(text, message);
            });
        }

        [Fact]
        public void NameInUseIsRefusedExceptInItsOwnSlot()
        {
            OnUi(() =>
            {
                string message;
                FormConfigureOneInstrument f;
                // Index 0 holds instrument 1's name and index 1 instrument 2's. "GCMS 1" matches
                // "gcms 1" regardless of case, so as instrument 1 it clashes with another slot,
                // while as instrument 2 it is its own slot's name and passes.
                string[] used = { "Front", "gcms 1" };
                Assert.NotEqual(DialogResult.OK, RunOk(FillGood, null, out message, out f, used, 1));
                Assert.Equal(string.Format(R("ERR_NAME_IN_USE"), "GCMS 1"), message);
                Assert.Equal(DialogResult.OK, RunOk(FillGood, null, out message, out f, used, 2));
                Assert.Null(message);
            });
        }

        [Fact]
        public void NeitherMsNorGcIsRefused()
        {
            OnUi(() =>
            {
                string message;
                FormConfigureOneInstrument f;
                // Only a name is set, so both models keep their none entries from RunOk's initial
                // values.
                Assert.NotEqual(DialogResult.OK, RunOk(x => x.InstrumentName = "Empty", null, out message, out f));
                Assert.Equal(R("ERR_SELECT_MS_OR_GC"), message);
            });
        }

        [Fact]
        public void MsOnlyDataAnalysisNeedsAnMsAndIsListedOnlyForEnUs()
        {
            OnUi(() =>
            {
                CultureInfo saved = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // Under the invariant culture the data-analysis list holds one entry; under
                    // en-US it holds four.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    using (FormConfigureOneInstrument plain = new FormConfigureOneInstrument(1, "", new string[0]))
                        Assert.Single(Field<ComboBox>(plain, "comboBoxDataAnalysis").Items);

                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    string message;
                    FormConfigureOneInstrument f;
                    // With en-US, choosing the RFG display while the MS model is none is refused.
                    Assert.NotEqual(DialogResult.OK, RunOk(x =>
                    {
                        FillGood(x);
                        x.MSModel = R("IDS_NONE");
                        x.DataAnalysis = R("IDS_RFG_DISPLAY");
                    }, null, out message, out f));
                    Assert.Equal(R("ERR_ILLEGAL_GC_ONLY_DA"), message);
                    Assert.Equal(4, Field<ComboBox>(f, "comboBoxDataAnalysis").Items.Count);
                }
                finally
                {
                    // The culture is put back even when an assertion fails.
                    Thread.CurrentThread.CurrentCulture = saved;
                }
            });
        }

        [Fact]
        public void CtcSamplerFollowsCtcIniAndNeedsAPort()
        {
            OnUi(() =>
            {
                // ctc.ini is looked for in mssetup\ini under the parent of the assembly's folder;
                // deleting it first makes the test start without it.
                string dir = Path.Combine(Directory.GetParent(Path.GetDirectoryName(typeof(FormConfigureOneInstrument).Assembly.Location)).FullName, "mssetup", "ini");
                string ini = Path.Combine(dir, "ctc.ini");
                File.Delete(ini);
                // Without the file the sampler check box stays disabled, even with a 7890 GC
                // chosen.
                using (FormConfigureOneInstrument without = new FormConfigureOneInstrument(1, "", new string[0]))
                {
                    without.GCModel = R("IDS_INLET_7890");
                    Assert.False(Field<CheckBox>(without, "checkBoxCTCSampler").Enabled);
                }
                Directory.CreateDirectory(dir);
                // An empty file is enough to enable the option.
                File.WriteAllText(ini, "");
                try
                {
                    string message;
                    FormConfigureOneInstrument f;
                    // Checking the sampler without choosing a port is refused with the port
                    // prompt.
                    Assert.NotEqual(DialogResult.OK, RunOk(FillGood, x => Field<CheckBox>(x, "checkBoxCTCSampler").Checked = true, out message, out f));
                    Assert.Equal(R("IDS_SELECT_CTC_PORT"), message);

                    Assert.Equal(DialogResult.OK, RunOk(FillGood, x =>
                    {
                        Field<CheckBox>(x, "checkBoxCTCSampler").Checked = true;
                        // The port is set by display string and read back as the bare name "COM2".
                        x.CTCPortName = R("IDS_COM2");
                    }, out message, out f));
                    Assert.Equal("COM2", f.CTCPortName);

                    // Switching to the other GC disables the sampler and resets the port to none,
                    // even on a closed dialog.
                    f.GCModel = R("IDS_INLET_OTHER");
                    Assert.False(Field<CheckBox>(f, "checkBoxCTCSampler").Enabled);
                    Assert.Equal(R("IDS_ANGLEBRACKET_NONE"), f.CTCPortName);
                }
                finally
                {
                    // The file is removed again so later tests find the state they began with.
                    File.Delete(ini);
                }
            });
        }

        [Fact]
        public void IsAlphaNumericAcceptsOnlyAsciiLettersAndDigits()
        {
            // Only ASCII letters and digits pass; the empty string passes, while a space or an
            // accented letter fails.
            Assert.True(FormConfigureOneInstrument.IsAlphaNumeric("US12345abc"));
            Assert.True(FormConfigureOneInstrument.IsAlphaNumeric(""));
            Assert.False(FormConfigureOneInstrument.IsAlphaNumeric("SN 1"));
            Assert.False(FormConfigureOneInstrument.IsAlphaNumeric("Né1"));
        }

        [Fact]
        public void PressureUnitsComeBackAndTheWrongGroupIsRefused()
        {
            OnUi(() =>
            {
                using (PressureUnitsDialog d = new PressureUnitsDialog("msconfig.chm"))
                {
                    // Both getters throw until a unit has been set.
                    Assert.Throws<ApplicationException>(() => d.HighVacuumPressureUnits);
                    Assert.Throws<ApplicationException>(() => d.ForelinePressureUnits);
                    d.HighVacuumPressureUnits = PressureUnits.HighVacuumPascal;
                    d.ForelinePressureUnits = PressureUnits.ForelineMilliTorr;
                    // Selects the millibar high-vacuum button and presses OK from inside the
                    // dialog's loop, stopping the timer first so this runs once.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => { timer.Stop(); Field<RadioButton>(d, "radioButtonHVmbar").Checked = true; Field<Button>(d, "buttonOK").PerformClick(); };
                    timer.Start();
                    Assert.Equal(DialogResult.OK, d.ShowDialog());
                    // The radio choice replaces the high-vacuum unit set before showing, and the
                    // foreline unit stays as set.
                    Assert.Equal(PressureUnits.HighVacuumMilliBar, d.HighVacuumPressureUnits);
                    Assert.Equal(PressureUnits.ForelineMilliTorr, d.ForelinePressureUnits);
                    // Each setter refuses a unit of the other group, and a refused set leaves the
                    // earlier value in place.
                    Assert.Throws<ApplicationException>(() => d.HighVacuumPressureUnits = PressureUnits.ForelineBar);
                    Assert.Throws<ApplicationException>(() => d.ForelinePressureUnits = PressureUnits.HighVacuumTorr);
                    Assert.Equal(PressureUnits.HighVacuumMilliBar, d.HighVacuumPressureUnits);
                }
            });
        }

        [Fact]
        public void MassSpecOptionsOpensAndCloses()
        {
            OnUi(() =>
            {
                using (FormMassSpecOptions o = new FormMassSpecOptions())
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    // The button named button2 closes the dialog with Cancel.
                    timer.Tick += (s, e) => { timer.Stop(); Field<Button>(o, "button2").PerformClick(); };
                    timer.Start();
                    Assert.Equal(DialogResult.Cancel, o.ShowDialog());
                }
            });
        }
    }
}
