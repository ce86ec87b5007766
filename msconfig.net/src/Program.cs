/*
 * Runs three modal dialogs one after another, seeding the first two with starting values through
 * their properties and printing each dialog's result and the properties read back to the console
 * once it closes. Each dialog is disposed by its using block before the next one is created.
 */
using System;
using System.Windows.Forms;
using msconfig.net.Properties;

namespace msconfig.net
{
    internal static class Program
    {
        /// <summary>
        /// Opens the configuration dialogs in turn and writes what each returns to standard output.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Must come before any form is created, so that the forms' controls are drawn with
            // visual styles.
            Application.EnableVisualStyles();
            using (FormConfigureOneInstrument form = new FormConfigureOneInstrument(1, "msconfig.chm", new string[0]))
            {
                form.MSModel = Resources.IDS_NONE;
                form.GCModel = Resources.IDS_NONE;
                form.CTCPortName = Resources.IDS_ANGLEBRACKET_NONE;
                form.DataAnalysis = Resources.IDS_ENH_DISPLAY;
                form.DCPolarity = true;
                // ShowDialog blocks until the form closes, and the properties below are printed
                // whatever result it returned, Cancel included.
                Console.WriteLine("Instrument {0}: {1}", form.InstrumentNumberEdited, form.ShowDialog());
                Console.WriteLine("  Name={0} Serial={1} Offline={2} DataAnalysis={3}", form.InstrumentName, form.SerialNumber, form.Offline, form.DataAnalysis);
                Console.WriteLine("  MS={0} ({1}) Address={2} PositivePolarity={3}", form.MSModel, form.MSIncluded(), form.MSAddress, form.DCPolarity);
                Console.WriteLine("  GC={0} ({1}) Address={2} CTCPort={3}", form.GCModel, form.GCIncluded(), form.GCAddress, form.CTCPortName);
            }
            using (PressureUnitsDialog dialog = new PressureUnitsDialog("msconfig.chm"))
            {
                dialog.HighVacuumPressureUnits = PressureUnits.HighVacuumTorr;
                dialog.ForelinePressureUnits = PressureUnits.ForelineMilliTorr;
                Console.WriteLine("Pressure units: {0}", dialog.ShowDialog());
                Console.WriteLine("  HighVacuum={0} Foreline={1}", dialog.HighVacuumPressureUnits, dialog.ForelinePressureUnits);
            }
            // Nothing is set or read on this form, so only its dialog result is printed.
            using (FormMassSpecOptions options = new FormMassSpecOptions())
                Console.WriteLine("Mass spec options: {0}", options.ShowDialog());
        }
    }
}
