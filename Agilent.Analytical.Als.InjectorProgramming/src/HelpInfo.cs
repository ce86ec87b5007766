using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// 
    /// Utility methods to aid in displaying help for X-SPL Pretreatment commands.
    /// 
    ///  -  This implementation displays the appropriate help information based on the user's UI language.
    ///     Note:  It assumes the .CHM is in the directory of this assembly.  If it's not, a message
    ///     is shown instead. 
    ///  -  Some X-SPL Overview information is encapsulated here.
    /// </summary>
    public static class HelpInfo
    {
        // .CHM is usually localized in folowing format: AlsSamplePrep-<CultureName>.chm.
        // For example, AlsSamplePrep-ja-JP.chm.  Backup is two-letter culture.  For example, AlsSamplePrep-ja.chm.
        private const string baseName = "AlsSamplePrep-";
        /// <summary>
        /// The extension includes its leading dot, so names are built by plain concatenation,
        /// giving for example AlsSamplePrep-ja-JP.chm.
        /// </summary>
        private const string fileExt = ".chm";

        // Check if there's a Help file of a specific culture
        // for example, AlsSamplePrep-ja-JP.chm
        // if not, try two-letter culture e.g. AlsSamplePrep-ja.chm
        // if not, try default AlsSamplePrep-en.chm
        // otherwise return String.empty
        private static string GetHelpFileName()
        {
            string HelpFileName;
            Assembly ExecutingAssembly = Assembly.GetExecutingAssembly();
            // try Deault + Culture + UI + "-" + culture.CultureName + "." + fileExt
            HelpFileName = Path.Combine(Path.GetDirectoryName(ExecutingAssembly.Location),
                baseName + CultureInfo.CurrentUICulture.Name + fileExt);
            // Order matters: the most specific culture name is tried first, so a region-specific
            // file wins over the language-only file when both exist.
            if (File.Exists(HelpFileName))
                return HelpFileName;
            // try Default + Culture + UI + "-" + culture.TwoLetterISOLanguageName + "." + fileExt
            HelpFileName = Path.Combine(Path.GetDirectoryName(ExecutingAssembly.Location),
                baseName + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + fileExt);
            // The two-letter language name lets one file serve every region of a language, such as
            // ja-JP and any other ja culture.
            if (File.Exists(HelpFileName))
                return HelpFileName;
            // try default
            HelpFileName = Path.Combine(Path.GetDirectoryName(ExecutingAssembly.Location),
                "AlsSamplePrep-en.chm");
            if (File.Exists(HelpFileName))
                return HelpFileName;

            // An empty string is the only "not found" signal; ShowPrepHelp compares against it, so
            // return null here would skip that check.
            return String.Empty;
        }

        public static void ShowPrepHelp(string DriverHelpTopic)
        {
            string HelpFileName = GetHelpFileName();
            if (HelpFileName == String.Empty)
            {
                // The topic is included so the user can still tell which command's help was
                // requested when no help file is found.
                MessageBox.Show("Cannot find driver helpfile.  Topic:  " + DriverHelpTopic);
                return;
            }
            
            // Passing null as the parent means the help window is not owned by any form.
            Help.ShowHelp(null, HelpFileName, HelpNavigator.Topic, DriverHelpTopic);

        }
        #region Pretreat    HTML help references
        // Overview
        public const string OverviewSamplePrep = @"AlsSamplePrep/ALS_Pretreatment.htm";

        // Front/Back Sequence Vial
        public const string FrontBackSeqVial = @"AlsSamplePrep/Front_or_Back_Sequence_Vial.htm";

        // Wait command help topic
        public const string WaitCmd = @"AlsSamplePrep/Wait.htm";

        // Pumps command help topic
        public const string PumpsCmd = @"AlsSamplePrep/Pumps.htm";

        // Move command help topic
        public const string MoveCmd = @"AlsSamplePrep/Move_Vial.htm";

        // Mix command help topic
        public const string MixCmd = @"AlsSamplePrep/Mix_Sample.htm";

        // Load command help topic
        public const string LoadCmd = @"AlsSamplePrep/Load.htm";

        // Dispense command help topic
        public const string DispenseCmd = @"AlsSamplePrep/Dispense.htm";

        // Heat command help topic
        public const string HeatCmd = @"AlsSamplePrep/Heat.htm";

        // Washes command help topic
        public const string WashesCmd = @"AlsSamplePrep/Washes.htm";

        // ReturnAll command help topic
        public const string ReturnAllCmd = @"AlsSamplePrep/Return_All.htm";
        #endregion
    }
}
