using System;
using System.Globalization;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// This command instructs the sampler to wait a specified number of seconds
    /// between the previous and following commands in the command sequence.
    /// WAIT {Time: Seconds}
    /// </summary>
    public class WaitCommand : SamplerCommandBase
    {
        #region Member Variables
        /// <summary>
        /// 	Time to wait (in seconds)
        /// </summary>
        private int m_paramWaitTime;
        #endregion
        #region Constructors
        /// <summary>
        /// A newly created wait lasts zero seconds until WaitTime or Command sets it.
        /// </summary>
        public WaitCommand()
            : base()
        {
            m_verb = "WAIT";
            m_paramWaitTime = 0;
        }
        /// <summary>
        /// Copy-constructor
        /// </summary>
        /// <param name="src"></param>
        public WaitCommand(WaitCommand src)
            : base(src)
        {
            m_paramWaitTime = src.m_paramWaitTime;
        }
        public WaitCommand(string cmdString)
            : this()
        {
            this.ParseCommandString(cmdString);
        }
        #endregion
        #region Private Functions
        private void ParseCommandString(string commandString)
        {
            // The WAIT text must carry exactly one parameter.
            string[] parameters = Utilities.ParseCommandString(commandString, m_verb, 1);
            // Int32.Parse throws on empty or non-numeric text, so a bad WAIT string fails the
            // constructor or the Command setter.
            m_paramWaitTime = Int32.Parse(parameters[(int)WaitCommandParams.paramWaitTime]);
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// 	Return full command string
        /// </summary>
        public override string Command
        {
            get
            {
                return String.Format(
                    CultureInfo.InvariantCulture,
                    "WAIT {0}",
                    m_paramWaitTime.ToString());
            }
            set
            {
                ParseCommandString(value);
            }
        }
        /// <summary>
        /// 	Get/Set WaitTime
        /// </summary>
        public int WaitTime
        {
            get
            {
                return m_paramWaitTime;
            }
            set
            {
                m_paramWaitTime = value;
            }
        }
        #endregion
        #region Instructions for ISamplerCommand
        /// <summary>
        /// Return a friendly display string for this command.
        /// </summary>
        public override string DisplayString
        {
            get
            {
                string displayStringFormat = Resources.Display_WAIT;

                // The stored value is in seconds, but the display shows minutes. The cast keeps
                // the fraction, so 90 s shows 1.5 rather than 1.
                return String.Format(displayStringFormat, ((double)m_paramWaitTime) / 60.0);
            }
        }

        /// <summary>
        /// Return a detailed display string for this command.
        /// </summary>
        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        { return this.DisplayString; }

        public override CommandChannel CommandChannel
        {
            // A wait holds both towers, not just one.
            get { return CommandChannel.Unknown; }
        }

        public override ISamplerCommand Clone()
        {
            return new WaitCommand(this);
        }
        #endregion
    }
}
