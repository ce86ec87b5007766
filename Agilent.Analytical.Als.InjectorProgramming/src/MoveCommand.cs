/*
 * Represents a tray move between two location strings. It converts between the text form "MOVE
 * from,to" and its two fields, and builds localized text for display. Text is read by
 * ParseCommandString, which runs from the string constructor or from the Command setter, and
 * Command's getter rebuilds the text from the same fields. LocalizedLocation turns each raw
 * location into a resource-based phrase and is shared by both display members.
 */
using System;
using System.Globalization;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class MoveCommand : SamplerCommandBase
    {
        #region Members

        /// <summary>
        /// Source location, kept exactly as written in the command text, such as "BCR", "FR 3" or a
        /// bracketed source-vial token; nothing here validates it.
        /// </summary>
        private string m_paramFrom;
        private string m_paramTo;

        #endregion // Members

        #region Constructors

        /// <summary>
        /// The defaults make a move from "1" to "2", so a command created without text still yields
        /// "MOVE 1,2" from Command.
        /// </summary>
        public MoveCommand()
        {
            m_verb = "MOVE";
            m_paramFrom = "1";
            m_paramTo = "2";
        }

        public MoveCommand(MoveCommand src) : base(src)
        {
            m_paramFrom = src.m_paramFrom;
            m_paramTo = src.m_paramTo;
        }
        /// <summary>
        /// This constructor chains to the default constructor first because ParseCommandString
        /// passes m_verb to the parser, and m_verb is set only there.
        /// </summary>
        public MoveCommand(string commandString)
            : this()
        {
            ParseCommandString(commandString);
        }

        #endregion // Constructors

        #region Properties

        public string From
        {
            get { return m_paramFrom; }
            set { m_paramFrom = value; }
        }

        public string To
        {
            get { return m_paramTo; }
            set { m_paramTo = value; }
        }

        #endregion // Properties

        #region Functions

        private void ParseCommandString(string commandString)
        {
            // This asks the shared parser for two values after the verb. The result is indexed 0
            // and 1 directly, so how that helper handles a short or wrong string decides what
            // fails here.
            string[] parameters = Utilities.ParseCommandString(commandString, m_verb, 2);

            // Param 0 - From
            m_paramFrom = parameters[0];

            // Param 1 - To
            m_paramTo = parameters[1];
        }

        #endregion // Functions

        #region Overrides

        public override string Command
        {
            // The verb is written literally rather than taken from m_verb. Both locations are
            // emitted unchanged, so parsing and then reading Command gives back the same fields.
            get { return string.Format(CultureInfo.InvariantCulture, "MOVE {0},{1}", m_paramFrom, m_paramTo); }
            // Setting the text reparses both locations and replaces the current values.
            set { ParseCommandString(value); }
        }

        public override string DisplayString
        {
            get
            {
                string s = CommandClasses.Resources.Display_MOVE;

                // The resource string takes the localized source as {0} and the destination as
                // {1}.
                return string.Format(s, LocalizedLocation(m_paramFrom), LocalizedLocation(m_paramTo));
            }
        }

        /// <summary>
        /// This produces the same text as DisplayString; the configuration plays no part for a
        /// move.
        /// </summary>
        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            string s = CommandClasses.Resources.Display_MOVE;

            return string.Format(s, LocalizedLocation(m_paramFrom), LocalizedLocation(m_paramTo));
        }

        /// <summary>
        /// A move goes to the tray channel whatever its locations are.
        /// </summary>
        public override CommandChannel CommandChannel
        {
            get { return CommandChannel.Tray; }
        }

        public override ISamplerCommand Clone()
        {
            return new MoveCommand(this);
        }

        /// <summary>
        /// Both endpoints go through the base-class ReplaceVial with the same front and back vial
        /// numbers, so either a source or a destination can be substituted.
        /// </summary>
        public override void ReplaceSampleVials(int? frontSampleVial, int? backSampleVial)
        {
            m_paramTo = ReplaceVial(m_paramTo, frontSampleVial, backSampleVial);
            m_paramFrom = ReplaceVial(m_paramFrom, frontSampleVial, backSampleVial);
        }
        #endregion // Overrides

        /// <summary>
        /// Determine the best way to display Tray location in the 'MOVE' command
        /// </summary>
        /// <param name="location">Tray location string from the command</param>
        /// <returns>Localized string</returns>
        public string LocalizedLocation(string location)
        {
            // Null is rejected up front because every branch below calls string methods on the
            // location.
            if (null == location)
                throw new System.ArgumentNullException("location", "Value cannot be null");

            string localized;

            // Exact matches for the two named positions are tried first. The remaining tests use
            // Contains, so their order decides which label wins, and the bracketed source-vial
            // tokens are checked before the "FR " and "BK " turret forms.
            if (location.Equals("BCR"))
            {
                localized = CommandClasses.Resources.MoveLocationBCR;
            }
            else if (location.Equals("HTR"))
            {
                localized = CommandClasses.Resources.MoveLocationHTR;
            }
            else if (location.Contains("[FSV"))
            {
                //this is for customer source vials if it is also an offset
                if (location.Contains(";"))
                {
                    //get string between offset and extract actual offset
                    int semipos = location.IndexOf(";");
                    // This takes the text after the semicolon and drops the final character. For
                    // "[FSV;12]" the semicolon is at index 4 and the length is 8, so Substring(5,
                    // 2) gives "12". The back source-vial branch below does the same.
                    string offset = location.Substring(semipos + 1, location.Length - semipos - 2);
                    localized = string.Format(CommandClasses.Resources.MoveLocationFSVOffset, offset);
                }
                else
                {
                    localized = CommandClasses.Resources.MoveLocationFSV;
                }
            }
            else if (location.Contains("[BSV"))
            {
                //this is for customer source vials if it is also an offset
                if (location.Contains(";"))
                {
                    //get string between offset and extract actual offset
                    int semipos = location.IndexOf(";");
                    string offset = location.Substring(semipos + 1, location.Length - semipos - 2);
                    localized = string.Format(CommandClasses.Resources.MoveLocationBSVOffset, offset);
                }
                else
                {
                    localized = CommandClasses.Resources.MoveLocationBSV;
                }
            }
            else if (location.Contains("FR "))
            {
                // Only the last character is kept as the turret position, so "FR 3" gives "3"; the
                // back-turret branch does the same.
                string turretPosition = location.Substring(location.Length - 1);
                localized = string.Format(CommandClasses.Resources.MoveLocationFrontTurret, turretPosition);
            }
            else if (location.Contains("BK "))
            {
                string turretPosition = location.Substring(location.Length - 1);
                localized = string.Format(CommandClasses.Resources.MoveLocationBackTurret, turretPosition);
            }
            else
            {
                // Anything that matches none of the tests above, such as a plain tray number "42",
                // is shown as a tray position with its text unchanged.
                string turretPosition = location;
                localized = string.Format(CommandClasses.Resources.MoveLocationTrayPosition, turretPosition);
            }

            return localized;
        }
    }
}
