/*
 * Represents a MIX sampler command with five integer parameters, which it converts between object
 * form and the text form "MIX a,b,c,d,e". The string constructor and the Command setter both parse
 * through Utilities.ParseCommandString, using the verb set in the default constructor. The Command
 * getter rebuilds the text in the same field order, so parsed and generated strings round-trip.
 * Display text comes from resource format strings, and the command is routed to the tray channel.
 */
using System;
using System.Globalization;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class MixCommand : SamplerCommandBase
    {
        #region -- Member variables --

        private int m_paramSpinMode;
        private int m_paramMixCycleTime;
        private int m_paramDwellTime;
        private int m_paramCycleCount;
        private int m_paramSpeed;

        #endregion

        #region -- Constructors --

        public MixCommand()
        {
            // m_verb belongs to the base class and must be set before any parse, because
            // ParseCommandString passes it to the utility to match the text.
            m_verb = "MIX";
            m_paramSpinMode = 1;  // Bidirectional
            // Defaults stand until parsing or a property setter replaces them: "MIX
            // 1,20,5,10,1000" is the text the Command getter yields for a default instance.
            m_paramMixCycleTime = 20;
            m_paramDwellTime = 5;
            m_paramCycleCount = 10;
            m_paramSpeed = 1000;
        }

        /// <summary>
        /// Hands src to the base copy constructor, then copies the five parameters; m_verb is not
        /// assigned here, so it comes from whatever the base copy sets.
        /// </summary>
        public MixCommand(MixCommand src) : base(src)
        {
            m_paramSpinMode = src.m_paramSpinMode;
            m_paramMixCycleTime = src.m_paramMixCycleTime;
            m_paramDwellTime = src.m_paramDwellTime;
            m_paramCycleCount = src.m_paramCycleCount;
            m_paramSpeed = src.m_paramSpeed;
        }

        /// <summary>
        /// Chaining to this() sets the verb and defaults first, which the parse then overwrites
        /// field by field.
        /// </summary>
        public MixCommand(string commandString): this()
        {
            ParseCommandString(commandString);
        }

        #endregion

        #region -- Properties --

        public int SpinMode
        {
            get
            {
                return m_paramSpinMode;
            }
            set
            {
                m_paramSpinMode = value;
            }
        }

        public int MixCycleTime
        {
            get
            {
                return m_paramMixCycleTime;
            }
            set
            {
                m_paramMixCycleTime = value;
            }
        }

        public int DwellTime
        {
            get
            {
                return m_paramDwellTime;
            }
            set
            {
                m_paramDwellTime = value;
            }
        }

        public int CycleCount
        {
            get
            {
                return m_paramCycleCount;
            }
            set
            {
                m_paramCycleCount = value;
            }
        }

        public int Speed
        {
            get
            {
                return m_paramSpeed;
            }
            set
            {
                m_paramSpeed = value;
            }
        }

        #endregion

        #region -- Private methods --

        private void ParseCommandString(string commandString)
        {
            // Requests exactly five fields for this verb; the index order matches the Command
            // getter's output order: spin mode, cycle time, dwell time, cycle count, speed.
            string[] parsedResults = Utilities.ParseCommandString(commandString, m_verb, 5);
            
            // Int32.Parse throws FormatException or OverflowException on bad text, and fields
            // assigned before the failing one keep their new values.
            m_paramSpinMode = Int32.Parse(parsedResults[0], CultureInfo.InvariantCulture);
            m_paramMixCycleTime = Int32.Parse(parsedResults[1], CultureInfo.InvariantCulture);
            m_paramDwellTime = Int32.Parse(parsedResults[2], CultureInfo.InvariantCulture);
            m_paramCycleCount = Int32.Parse(parsedResults[3], CultureInfo.InvariantCulture);
            m_paramSpeed = Int32.Parse(parsedResults[4], CultureInfo.InvariantCulture);
        }

        #endregion

        #region -- ASLRunnerCommand implementation --

        public override string Command
        {
            get
            {
                // Invariant culture keeps the numbers free of culture-specific formatting so the
                // string parses back the same way.
                return String.Format(
                    CultureInfo.InvariantCulture,
                    "MIX {0},{1},{2},{3},{4}",
                    m_paramSpinMode,
                    m_paramMixCycleTime,
                    m_paramDwellTime,
                    m_paramCycleCount,
                    m_paramSpeed);
            }
            set
            {
                // Setting Command replaces all five parameters from the given text.
                ParseCommandString(value);
            }
        }

        public override string DisplayString
        {
            get
            {
                // The short form shows only speed, cycle count and cycle time.
                return String.Format(Resources.Display_MIX, m_paramSpeed, m_paramCycleCount, m_paramMixCycleTime);
            }
        }

        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            string spinMode;
            
            // Only the value 1 counts as bidirectional; 0, 2 or any other value displays as
            // unidirectional.
            if (m_paramSpinMode == 1)
            {
                spinMode = Resources.Str_Bidirectional;
            }
            else
            {
                spinMode = Resources.Str_Unidirectional;
            }

            // Argument 3 is a line break for the resource format to place; the config argument is
            // not used.
            return String.Format(Resources.Display_MIX_Detailed, m_paramSpeed, m_paramCycleCount, m_paramMixCycleTime, Environment.NewLine, spinMode, m_paramDwellTime);
        }

        public override CommandChannel CommandChannel
        {
            get { return CommandChannel.Tray; }
        }

        public override ISamplerCommand Clone()
        {
            return new MixCommand(this);
        }

        #endregion
    }
}
