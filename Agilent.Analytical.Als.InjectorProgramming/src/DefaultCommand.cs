/*
 * Wraps an arbitrary command string as a sampler command that passes the text through unchanged,
 * reports no specific channel, and shows the text with a fixed prefix for display.
 */
namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class DefaultCommand : SamplerCommandBase
    {
        #region -- Member variables --

        string m_commandString;

        #endregion

        #region -- Constructors --

        public DefaultCommand(string alsCommand)
        {
            m_commandString = alsCommand;
        }

        #endregion

        #region -- ISamplerCommand implementation --

        public override string Command
        {
            get
            {
                return m_commandString;
            }
            set
            {
                m_commandString = value;
            }
        }

        public override string DisplayString
        {
            get
            {
                return "Displaying: " + m_commandString;
            }
        }

        /// <summary>
        /// Produces the same text as DisplayString; the config argument is not used.
        /// </summary>
        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            return "Displaying: " + m_commandString;
        }

        public override CommandChannel CommandChannel
        {
            // The raw text is not inspected, so there is nothing to route it by.
            get { return CommandChannel.Unknown; }
        }

        public override ISamplerCommand Clone()
        {
            // Only the command string is handed on, so the clone starts from the base-class
            // defaults of the parameterless base constructor.
            return new DefaultCommand(m_commandString);
        }

        #endregion
    }
}
