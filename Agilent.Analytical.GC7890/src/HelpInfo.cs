 /*
  * Finds the compiled HTML help file (.chm) next to the executing assembly and opens it at a
  * chosen topic. ShowDriverHelp asks GetHelpFileName for the file. That method tries the full UI
  * culture name, then the two-letter language code, then English. If no file is found it returns
  * an empty string, and ShowDriverHelp then shows a message box instead of opening help. The
  * public constants are topic paths inside the .chm, passed by callers as the topic argument.
  */
 using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Reflection;

namespace Agilent.Analytical.GC7890 {
    /// <summary>
    /// Static holder for help topic paths and the lookup of the localized help file; it keeps no
    /// state between calls.
    /// </summary>
    public static class HelpInfo {

        // the help file
        private const string baseName = "78SeriesGC-";
        /// <summary>
        /// The file name is built as baseName + culture + fileExt, so for UI culture "de-DE" the
        /// first candidate is "78SeriesGC-de-DE.chm".
        /// </summary>
        private const string fileExt = ".chm";


        // hard-code the help topics here so we only need to do in one place.
        public const string ConfigurationDownloadCurrent = @"Acquisition/acquisition.htm";
        /// <summary>
        /// Several constants share one page, e.g. this one and ConfigurationValvesAux. Many others
        /// fall back to "Acquisition/acquisition.htm", so those screens open the same general
        /// topic.
        /// </summary>
        public const string Configuration = @"Configuration/online/ConfigurationOnline.htm";
        public const string ConfigurationValvesAux = @"Configuration/online/ConfigurationOnline.htm";
        public const string ConfigurationMaintenance = @"Acquisition/acquisition.htm";
        public const string ConfigurationColumnWizard = @"Acquisition/acquisition.htm";
        public const string ConfigurationGetCurrent = @"Configuration/ConfigConnection.htm";
        public const string ConfigurationAdjustNpdBead = @"Acquisition/detector/npd/npd_automatedbeadvoltageadjust.htm";
        public const string ConfigurationConnection = @"Configuration/ConfigConnection.htm";
        public const string ConfigurationMiscellaneous = @"Configuration/ConfigMiscellaneous.htm";
        public const string ConfigurationColumns = @"Configuration/ConfigColumns.htm";
        public const string ConfigurationModules = @"Configuration/ConfigModules.htm";
        public const string ConfigurationSelectColumn = @"tasks/column/task_ColumnInstall.htm";
        public const string ConfigurationCalibrateColumn = @"tasks/column/task_ColumnCalibrate.htm";
        public const string ConfigurationAddColumn = @"tasks/column/task_ColumnsEditAvailable.htm";
        public const string ConfigurationAddNewModelColumn = @"tasks/column/taskAddNewColumnModel.htm";
        public const string ConfigurationALS = @"Configuration/Config_InjectorParametersConfiguration.htm";

        public const string StatusOverview = @"Acquisition/acquisition.htm";
        public const string StatusDownloadMethod = @"Acquisition/acquisition.htm";
        public const string StatusEditParameters = @"Acquisition/acquisition.htm";
        public const string StatusSetupActuals = @"tasks/run/task_SetUpActuals.htm";
        /// <summary>
        /// This path has no folder, so it names a topic at the root of the .chm, as HelpVersion
        /// does.
        /// </summary>
        public const string StatusPlot = "Graphical_Plots.htm";

        public const string MethodEditorOverview = @"Acquisition/acquisition.htm";
        public const string MethodEditorInjector = @"Acquisition/injector/inj_injector.htm";
        public const string MethodEditorTray = @"Acquisition/injector/tray.htm";
        public const string MethodEditorValves = @"Acquisition/valves/valve_valves.htm";
        public const string MethodEditorCoolOnColumn = @"Acquisition/inlet/COC/coc_cooloncolumninlet.htm";
        public const string MethodEditorMultiMode = @"Acquisition/inlet/mm/MMI_PtvInlet.htm";
        public const string MethodEditorPurgedPacked = @"Acquisition/inlet/p_packed/pp_purgedpackedinlet.htm";
        public const string MethodEditorPcm = @"Acquisition/inlet/PCM/pcm_pressurecontrolmodule.htm";
        public const string MethodEditorPtv = @"Acquisition/inlet/PTV/ptv_ptvinlet.htm";
        public const string MethodEditorSplitSplitless = @"Acquisition/inlet/sp_spl/ss_splitsplitlessinlet.htm";
        public const string MethodEditorVolatilesInterface = @"Acquisition/inlet/VI/vi_volatilesinterface.htm";
        public const string MethodEditorColumn = @"Acquisition/column/columns.htm";
        public const string MethodEditorOven = @"Acquisition/oven/oven_parameters.htm";
        public const string MethodEditorAib = @"Acquisition/detector/aib/aib_singlechannelanaloginputboard.htm";
        public const string MethodEditorFid = @"Acquisition/detector/fid/fid_flameionizationdetector.htm";
        public const string MethodEditorFpd = @"Acquisition/detector/fpd/fpd_flamephotometricdetector.htm";
        public const string MethodEditorNpd = @"Acquisition/detector/npd/npd_nitrogenphosphorusdetector.htm";
        public const string MethodEditorTcd = @"Acquisition/detector/TCD/tcd_thermalconductivitydetector.htm";
        public const string MethodEditorUecd = @"Acquisition/detector/UECD/microelectroncapturedetector.htm";
        public const string MethodEditorSignals = @"Acquisition/signal/signals.htm";
        public const string MethodEditorAuxTemps = @"Acquisition/auxiliary/aux_temperatureparameters.htm";
        public const string MethodEditorAuxPressures = @"Acquisition/auxiliary/aux_pressureparameters.htm";
        public const string MethodEditorRunTimeEvents = @"Acquisition/runtime/runtime_events.htm";
        public const string MethodEditorOptions = @"Acquisition/acquisition.htm";
        public const string MethodEditorMethodListing = @"Acquisition/acquisition.htm";
        /// <summary>
        /// This differs from MethodEditorPtv only in letter case.
        /// </summary>
        public const string MethodEditorPTVSmallZoneCryo = @"Acquisition/inlet/PTV/ptv_PTVInlet.htm";
        public const string MethodEditorBackflush = @"Acquisition/backflush/backflush.htm";
        public const string MethodEditorBackflushSummary = @"Acquisition/backflush/BackflushSummaryCalcs.htm";
        public const string MethodEditorCounters = @"Acquisition/counters/DiagnosticCounters.htm";
        public const string MethodEditorChartStatus = "Acquisition/acquisition.htm";
        public const string MethodEditorReadiness = @"Acquisition/readiness/Readiness.htm";

        public const string ErrorMessages = @"Acquisition/acquisition.htm";
        public const string MethodResolution = @"Resolution/Method_Resolution.htm";
        /// <summary>
        /// Topic paths are relative to the .chm root and use forward slashes.
        /// </summary>
        public const string HelpVersion = "HelpVersion.htm";

        //Forbid help
        public const string ForbidMethodChanges = @"Forbid/Forbid_Method_Edits.htm";
        /// <summary>
        /// Edit-forbidden topics, one for method edits and one for configuration edits.
        /// </summary>
        public const string ForbidConfigChanges = @"Forbid/Forbid_Config_Edits.htm";

        //LVI help
        public const string LVIMethodHelp = @"Acquisition/inlet/mm/wizard/LVIMethodHelp.htm";
        /// <summary>
        /// Both wizard topics live under the multimode inlet wizard folder.
        /// </summary>
        public const string SolvElimCalcWizard = @"Acquisition/inlet/mm/wizard/Solvent_Elimination_Calculator_Wizard.htm";



        // Get the appropriate compiled help (chm) file for this driver
        private static string GetHelpFileName() {
            // Every candidate path is built from the directory of the executing assembly's
            // Location, so the .chm must sit beside the DLL, not beside the host program.
            string path;
            Assembly a = Assembly.GetExecutingAssembly();

            // try with the full language ISO name first
            path = Path.Combine(Path.GetDirectoryName(a.Location), baseName + System.Globalization.CultureInfo.CurrentUICulture.Name + fileExt);
            // The first candidate uses the full culture name, e.g. "fr-FR" gives
            // "78SeriesGC-fr-FR.chm".
            if (File.Exists(path))
                return path;

            // then try with the two letter ISO abbreviation
            path = Path.Combine(Path.GetDirectoryName(a.Location), baseName + System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + fileExt);
            // The second candidate uses the two-letter code, so "fr-CA" with no "fr-CA" file still
            // finds "78SeriesGC-fr.chm".
            if (File.Exists(path))
                return path;

            // settle for the english
            path = Path.Combine(Path.GetDirectoryName(a.Location), "78SeriesGC-en" + fileExt);
            // The English name is written out here instead of using baseName, so a change to
            // baseName must also be made here. When the UI language is already English this
            // repeats the previous check.
            if (File.Exists(path))
                return path;

            // nothing found
            return String.Empty;

        }  // private static string GetHelpFileName()



        // find the proper chm (compiled help) file
        // look up the topic in that chm file
        // open the file to that topic.
        public static void ShowDriverHelp(string DriverHelpTopic) {

            // The lookup hits the file system on every call; nothing is cached.
            string fileName = GetHelpFileName();

            // An empty result from GetHelpFileName means none of the three candidates existed.
            if (String.IsNullOrEmpty(fileName)) {
                // The topic is put in the message so the user can still see which help page was
                // requested.
                MessageBox.Show("Cannot find driver helpfile.  Topic:  " + DriverHelpTopic);
            } else {
                // Passing null as the parent control means the help window has no owner form.
                // HelpNavigator.Topic makes the topic argument be read as a page path inside the
                // .chm.
                Help.ShowHelp(null, fileName, HelpNavigator.Topic, DriverHelpTopic);
            }

        }



    }  // public static class HelpInfo
}
