using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Resources = Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Utilities for working with Als pretreatments, and opening UI 
    /// </summary>
    [ComVisible(true)]
    [Guid("A0ED0036-4117-46ea-B61F-58ED30A4DAFB")]
    public sealed class Utilities
    {
        // for serialization
        private static readonly string PretreatmentXmlVersion = "1.0";

        /// <summary>
        /// CommentSeparator
        /// </summary>
        public static readonly char CommentSeparator = '§';

        /// <summary>
        /// Instantiation should not be allowed
        /// </summary>
        private Utilities()
        {

        }

        /// <summary>
        /// Given a sample prep program (a list of ISamplerCommands), return
        /// true if the commands are consistent with the configuration status
        /// of the sampler.
        /// </summary>
        /// <param name="commands">Pretreatment script</param>
        /// <param name="config">Current configuration</param>
        /// <param name="reasons">Reasons for inconsistency (non-localized)</param>
        /// <returns>True if program is OK</returns>
        public static bool IsConsistentSamplePrepProgram(IEnumerable<ISamplerCommand> commands, AlsSamplePrepConfig config, out String[] reasons)
        {
            bool isConsistent = true;
            List<string> whyInconsistent = new List<string>();
            int commandNumber = 0;

            foreach (ISamplerCommand command in commands)
            {
                commandNumber++;

                // Only FRONT, BACK and TRAY commands are checked; any other channel passes without
                // adding a reason.
                switch (command.CommandChannel)
                {
                    case CommandChannel.FrontTower:
                        // Tower[0] is taken as the front tower and Tower[1] as the back tower, so
                        // config.Tower must hold at least two entries.
                        if (!config.Tower[0].Present)
                        {
                            string template = Resources.ERR_NoFrontTower;
                            whyInconsistent.Add(string.Format(template, commandNumber, command.LocalizedVerb));
                            isConsistent = false;
                        }
                        break;
                    case CommandChannel.BackTower:
                        if (!config.Tower[1].Present)
                        {
                            string template = Resources.ERR_NoBackTower;
                            whyInconsistent.Add(string.Format(template, commandNumber, command.LocalizedVerb));
                            isConsistent = false;
                        }
                        break;
                    case CommandChannel.Tray:
                        if (!config.Tray.Present)
                        {
                            string template = Resources.ERR_NoTray;
                            whyInconsistent.Add(string.Format(template, commandNumber, command.LocalizedVerb));
                            isConsistent = false;
                        }
                        else if (!config.Tray.BarcodeReaderPresent)
                        {
                            // MIX and HEAT on the tray are refused only when the tray is present
                            // but has no barcode reader; a missing tray is already reported above.
                            if (command.VerbName == "MIX" || command.VerbName == "HEAT")
                            {
                                string template = Resources.ERR_NoMixerHeater;
                                whyInconsistent.Add(string.Format(template, commandNumber, command.LocalizedVerb));
                                isConsistent = false;
                            }
                        }
                        // The move check runs even when the tray is missing, so one step can add
                        // several reasons, such as no tray, a bad From and a bad To.
                        MoveCommand move = command as MoveCommand;
                        if (move != null)
                        {
                            string template;
                            // From and To are checked independently, and both reasons are listed
                            // when both are wrong.
                            if (!IsConsistentMoveLocation(move.From, config))
                            {
                                template = Resources.ERR_InvalidMoveFrom;
                                whyInconsistent.Add(string.Format(template, commandNumber, move.LocalizedLocation(move.From)));
                                isConsistent = false;
                            }
                            if (!IsConsistentMoveLocation(move.To, config))
                            {
                                template = Resources.ERR_InvalidMoveTo;
                                whyInconsistent.Add(string.Format(template, commandNumber, move.LocalizedLocation(move.To)));
                                isConsistent = false;
                            }

                        }
                        break;
                }
            }

            // Reasons are copied into an array so callers always get a non-null array, which is
            // empty when the program is consistent.
            reasons = new string[whyInconsistent.Count];
            whyInconsistent.CopyTo(reasons);
            return isConsistent;
        }

        /// <summary>
        /// Checks for a consistent move location in context of AlsSamplepPrepConfig
        /// </summary>
        /// <param name="moveLocation">command location to check</param>
        /// <param name="config">context</param>
        /// <returns>true, if OK, false if not</returns>
        static bool IsConsistentMoveLocation(string moveLocation, AlsSamplePrepConfig config)
        {
            // The barcode reader and heater positions need both the tray and its barcode reader,
            // matching the MIX and HEAT rule above.
            if ((moveLocation == "BCR") || (moveLocation == "HTR"))
            {
                return (config.Tray.Present && config.Tray.BarcodeReaderPresent);
            }
            else if (moveLocation.StartsWith("FR"))
            {
                return (config.Tower[0].Present);
            }
            else if (moveLocation.StartsWith("BK"))
            {
                return (config.Tower[1].Present);
            }
            else if (moveLocation.StartsWith("[FSV") || moveLocation.StartsWith("[BSV"))
            {
                return (config.Tray.Present);
            }

            // Any other location, including tray vials, is valid only when the tray is present. A
            // null location throws at StartsWith.
            return config.Tray.Present;
        }


        /// <summary>
        /// Turn a command string (typically from SamplePrepProgram.sproj)
        /// into its constituent parameters.  Used uniquely by commands that
        /// use the stock generic constructor
        /// </summary>
        /// <param name="commandString">String containing the command (e.g.
        /// ISxxx,n,m,§A comment</param>
        /// <param name="verb">Expected verb</param>
        /// <param name="expectedParameters">Expected parameter count</param>
        /// <returns>List of parameters in commandString</returns>
        public static String[] ParseCommandString(String commandString, String verb, Int32 expectedParameters)
        {
            if (commandString == null)
                throw new ArgumentNullException("commandString");

            // Take care of the case where there are no parameters
            if (expectedParameters == 0)
            {
                if (commandString == verb)
                {
                    return null;
                }
                else
                {
                    throw new ArgumentException(
                        String.Format("Invalid command string - verb must be {0} for {1}", verb, commandString));
                }
            }

            // If there is no space, IndexOf returns -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException instead of the ArgumentException below.
            int verbDelimiter = commandString.IndexOf(' ');
            String verb0 = commandString.Substring(0, verbDelimiter);
            if (verb0 != verb)
            {
                throw new ArgumentException(
                    String.Format("Invalid command string - verb must be {0} for {1}", verb, commandString));
            }

            // Crop off any comments and concentrate on just the parameters
            int commentDelimiter = commandString.IndexOf(Utilities.CommentSeparator);
            if (commentDelimiter >= 0)
            {
                commandString = commandString.Substring(0, commentDelimiter);
            }

            String paramList = commandString.Substring(verbDelimiter + 1);
            // Split keeps empty entries, so a trailing comma adds an empty parameter. "VERB 1,2,"
            // gives three parameters.
            String[] parameters = paramList.Split(',');
            if (parameters.Length != expectedParameters)
            {
                throw new ArgumentException(
                    String.Format(
                        "{0} does not contain the {1} parameters expected for a {2} command",
                        commandString, expectedParameters, verb));
            }

            return parameters;
        }

        /// <summary>
        /// Get the comment in a command string.
        /// </summary>
        /// <param name="commandString">String containing the command (e.g.
        /// ISxxx,n,m,§A comment</param>
        /// <returns>Comment, if any</returns>
        public static String CommentFromCommandString(String commandString)
        {
            // Everything after the first separator is the comment, including any later separators.
            // A null string throws here.
            int commentDelimiter = commandString.IndexOf(Utilities.CommentSeparator);
            if (commentDelimiter >= 0)
            {
                return commandString.Substring(commentDelimiter + 1);
            }

            return String.Empty;
        }

        /// <summary>
        /// Create a UI control from its ID code and parent assembly
        /// </summary>
        /// <param name="t">type of control to create</param>
        /// <returns>new Control..., or null</returns>
        public static Control InstantiateControlOfType(Type t)
        {
            if (t == null)
                throw new ArgumentNullException("t");

            // This returns null when the type is not a Control. CreateInstance needs a public
            // parameterless constructor.
            return t.Assembly.CreateInstance(t.FullName) as Control;
        }

        /// <summary>
        /// Factory method for commands.  First parameter is a key to the type
        /// of the command.
        /// </summary>
        /// <param name="commandString">command string with parameters</param>
        /// <param name="AlsConfig">install sample prep config</param>
        /// <returns>new instance of command, or null on error</returns>
        public static ISamplerCommand CommandFromCommandString(String commandString, AlsSamplePrepConfig AlsConfig)
        {
            // Only the text before the first space selects the command type. A verb with no space,
            // such as "RA", is still matched because Split returns the whole string.
            String[] commandParams = commandString.Split(new char[] {' '});

            switch (commandParams[0])
            {
			    case "DISP":
                    {
                        DispenseCommand syringeCommand = new DispenseCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }

                case "LOAD":
                    {
                        LoadCommand syringeCommand = new LoadCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                   
                case "MOVE":
                    {
                        MoveCommand syringeCommand = new MoveCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                   
                case "HEAT":
                    {
                        HeatCommand syringeCommand = new HeatCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                   
                case "MIX":
                    {
                        MixCommand syringeCommand = new MixCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                case "RA":
                    {
                        ReturnAllCommand syringeCommand = new ReturnAllCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }

                case "READ_BCR":
                    {
                        ReadBarcodeCommand syringeCommand = new ReadBarcodeCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                case "PUMP":
                    {
                        PumpCommand syringeCommand = new PumpCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                case "WASH":
                    {
                        WashCommand syringeCommand = new WashCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                case "WAIT":
                    {
                        WaitCommand syringeCommand = new WaitCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                case "INIT":
                    {
                        InitializeCommand syringeCommand = new InitializeCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                case "DONE":
                    {
                        DoneCommand syringeCommand = new DoneCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
                // Unrecognized verbs become a DefaultCommand instead of failing, so an unknown
                // step still loads.
                default:
                    {
                        DefaultCommand syringeCommand = new DefaultCommand(commandString);
                        syringeCommand.AlsConfig = AlsConfig;
                        return syringeCommand;
                    }
            }
        }

        
        /// <summary>
        /// Localized name of tower location.
        /// </summary>
        /// <param name="t">Tower position</param>
        /// <returns>Localized tower name</returns>
        public static String LocalizedTowerLocation(TowerLocation t)
        {
            try
            {
                string enumName = "TL_" + t.ToString();
                String localized = AlsCommandResources.ResourceManager.GetString(enumName);
                // The message box shows the missing resource key in its caption, since the text
                // itself is empty. The null or empty value is still returned to the caller.
                if (String.IsNullOrEmpty(localized))
                {
                    MessageBox.Show(localized, "GetString for " + t.ToString());
                }

                return localized;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Localized name of turret location.
        /// </summary>
        /// <param name="t">Turret location</param>
        /// <returns>Localized turret position name</returns>
        public static String LocalizedTurretPosition(TurretPosition t)
        {
            string enumName = t.ToString();
            String localized = Resources.ResourceManager.GetString(enumName);
            return localized;
        }

        /// <summary>
        /// Localized name of turret location.
        /// </summary>
        /// <param name="iSyringePosition">Syringe Position</param>
        /// <returns>Localized turret position name</returns>
        public static String LocalizedSyringePosition(Int32 iSyringePosition)
        {
            // Negative positions are folded to their absolute value, so -3 and 3 map to the same
            // key, "SyringePosition3".
            if(iSyringePosition<0)
                iSyringePosition *=-1;
            string enumName = "SyringePosition" + iSyringePosition.ToString();
            String localized = Resources.ResourceManager.GetString(enumName);
            return localized;
        }

        /// <summary>
        /// Localized name of turret location.
        /// </summary>
        /// <param name="t">Turret location</param>
        /// <returns>Localized turret position name</returns>
        public static String TurretPositionString(TurretPosition t)
        {
            // The two wash groups are written as letters, and every other position as its numeric
            // value. T_WASH_A1 gives "-3".
            if (t == TurretPosition.T_A_Washes)
            {
                return "A";
            }
            else if (t == TurretPosition.T_B_Washes)
            {
                return "B";
            }
            else
            {
                return ((int)t).ToString();
            }
        }

        /// <summary>
        /// Strip the syntax from a string verb to get just the verb root.
        /// Used for localization.
        /// </summary>
        /// <param name="verb">Verb or verb syntax to localized</param>
        /// <returns>localized string</returns>
        public static String LocalizedVerb(String verb)
        {
            String localized = Resources.ResourceManager.GetString("Name_" + verb);
            return localized;
        }

        /// <summary>
        /// Given a sample prep program (a list of ISamplerCommands, generate a 
        /// localized, printable string.  This is the externally visible string.
        /// </summary>
        /// <param name="commandList">Sample prpe program commands</param>
        /// <param name="config">Context</param>
        /// <returns>localized, printable string</returns>
        public static String FormatPretreatSettings(IEnumerable<ISamplerCommand> commandList, AlsSamplePrepConfig config)
        {
            StringBuilder settings = new StringBuilder();
            // A null list gives a fixed text instead of throwing, and this text is what the user
            // sees.
            if (commandList == null)
                return "Oops!  m_alsSamplerCommand is null!";

            int i = 1;      // 1-based step number
            foreach (ISamplerCommand command in commandList)
            {
                // Each step already ends with a newline, so this puts a blank line between steps
                // but none before the first.
                if (settings.Length != 0)
                {
                    settings.Append(Environment.NewLine);
                }
                settings.Append(String.Format("{0}. {1}{2}", i, command.GetDetailedDisplayString(config), Environment.NewLine));
                // A step with an empty comment gets no "> " line.
                if (command.UserComment != null && !String.IsNullOrEmpty(command.UserComment))
                {
                    settings.Append(String.Format("    > {0}{1}", command.UserComment, Environment.NewLine));
                }
                i++;
            }
            return settings.ToString();
        }

        /// <summary>
        /// Given a sample prep program (a list of ISamplerCommands), generate
        /// an XML string to represent it.  This can be stored in the method externally.
        /// </summary>
        /// <param name="commandList">List of ISamplerCommands</param>
        /// <returns>XML string</returns>
        public static string SerializePretreatSettings(IEnumerable<ISamplerCommand> commandList)
        {
            StringBuilder pretreatmentProgramAsXml = new StringBuilder();
            // The writer fills the StringBuilder only once Close flushes it, so ToString must come
            // after Close.
            XmlWriter xmlWriter = XmlWriter.Create(pretreatmentProgramAsXml);

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("SamplePrepProgramSteps");
            xmlWriter.WriteAttributeString("SamplePrepVersion", Utilities.PretreatmentXmlVersion);
            // The writing assembly's version is stored for reference. The reader below never
            // checks it or the format version.
            xmlWriter.WriteAttributeString("WrittenByAssemblyVersion", Utilities.FormatAssemblyVersion());
            foreach (ISamplerCommand command in commandList)
            {
                xmlWriter.WriteStartElement("SamplePrepProgramStep");
                xmlWriter.WriteElementString("SamplerCommand", command.Command);
                // UserComment is written even when it is null. Deserialization needs each step to
                // have a UserComment element.
                xmlWriter.WriteElementString("UserComment", command.UserComment);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Close();
            return pretreatmentProgramAsXml.ToString();
        }

        /// <summary>
        /// Turns an XML method string back into a pretreatment command list
        /// </summary>
        /// <param name="xmlPretreatSettings">XML to Deserialize</param>
        /// <param name="AlsConfig">Als sample prep configuration</param>
        /// <returns>Pretreatemnt command list</returns>
        public static IEnumerable<ISamplerCommand> DeserializePretreatSettings(string xmlPretreatSettings, AlsSamplePrepConfig AlsConfig)
        {
            List<ISamplerCommand> pretreatCommands = new List<ISamplerCommand>();
            // A new, empty method has no settings text yet: that is an empty program.
            if (String.IsNullOrEmpty(xmlPretreatSettings))
            {
                return pretreatCommands;
            }
            
            // This implementation parses the Xml step by step based on the way it was built
            // in SerializePretreatSettings
            StringReader commandReader = new StringReader(xmlPretreatSettings);
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, loading never fetches external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(commandReader); //load() method on text reader
            System.Xml.XPath.XPathNavigator nav = doc.CreateNavigator();
            int commandNumber = 1;
            // XPath positions are 1-based, so the counter starts at 1. Reading stops at the first
            // missing step.
            string commandSearch = @"SamplePrepProgramSteps/SamplePrepProgramStep[{0}]/SamplerCommand";
            string commentSearch = @"SamplePrepProgramSteps/SamplePrepProgramStep[{0}]/UserComment";

            System.Xml.XPath.XPathNavigator commandNav = nav.SelectSingleNode(string.Format(commandSearch, commandNumber));
            while (commandNav != null)
            {
                string commandString = commandNav.Value;
                // A step without a UserComment element makes SelectSingleNode return null, and
                // this line then throws NullReferenceException.
                string comment = nav.SelectSingleNode(string.Format(commentSearch, commandNumber)).Value;

                // Turn command line into a command and apply settings

                ISamplerCommand command = Utilities.CommandFromCommandString(commandString, AlsConfig);
                command.UserComment = comment;
                pretreatCommands.Add(command);

                commandNumber ++;
                commandNav = nav.SelectSingleNode(string.Format(commandSearch, commandNumber));

            }
            return pretreatCommands;

        }

        /// <summary>
        /// Format only assembly version.
        /// </summary>
        /// <returns>Format only assembly version.</returns>
        public static string FormatAssemblyVersion()
        {
            Assembly entryAssembly = null;
            char[] splitter = new char[] { '.' };
            string[] bits;
            int[] versionSpec = new int[4];

            try
            {
                // This is the executing assembly, the one holding this class, not the entry
                // assembly of the process.
                entryAssembly = Assembly.GetExecutingAssembly();
            }
            catch (Exception)
            {
                // handle any conditions where we cannot get Entry Assembly as correctly as possible
                return string.Empty; // we will show a null string
            }
            if (entryAssembly != null)
            {
                string name = entryAssembly.GetName().Name;
                string version = entryAssembly.GetName().Version.ToString();
                string fullName = entryAssembly.GetName().ToString();

                bits = version.Split(splitter, StringSplitOptions.None);
                if (bits.Length == 4)
                {
                    for (int i = 0; i < bits.Length; i++)
                    {
                        // A part that fails to parse is left as 0.
                        Int32.TryParse(bits[i], out versionSpec[i]);
                    }
                    return string.Format("{0}.{1:D2} [{2:D3}]", versionSpec[0], versionSpec[1], versionSpec[2], versionSpec[3]);
                }
                else
                {
                    return version;
                }
            }

            // this is a failure to thrive condition
            // we should not get here
            return string.Empty;
        }
    }
}
