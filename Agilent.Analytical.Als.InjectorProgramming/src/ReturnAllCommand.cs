/*
 * Builds the tray-channel sampler command whose text is only the verb "RA". The default
 * constructor sets the verb, the string constructor checks a command text against it, and Clone
 * copies through the base copy constructor. The detailed display adds nothing to the plain
 * localized name.
 */
using System;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Returns every vial the sampler holds to its tray position. "RA", no parameters.
    /// </summary>
    public class ReturnAllCommand : SamplerCommandBase
    {
        public ReturnAllCommand()
        {
            m_verb = "RA";
        }

        public ReturnAllCommand(ReturnAllCommand src)
            : base(src)
        {
        }

        /// <summary>
        /// Chains to the default constructor first, so m_verb is already "RA" when the Command
        /// setter parses the text.
        /// </summary>
        public ReturnAllCommand(string commandString)
            : this()
        {
            Command = commandString;
        }

        public override string Command
        {
            get { return m_verb; }
            // The setter stores nothing; it only hands the text and the verb to
            // ParseCommandString.
            set { Utilities.ParseCommandString(value, m_verb, 0); }
        }

        public override string DisplayString
        {
            get { return Resources.Display_RA; }
        }

        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            return DisplayString;
        }

        public override CommandChannel CommandChannel
        {
            get { return CommandChannel.Tray; }
        }

        public override ISamplerCommand Clone()
        {
            return new ReturnAllCommand(this);
        }
    }
}
