namespace Agilent.MassSpectrometry
{
    using System;

    /// <summary>
    /// Provides child class of exception with error code and message.
    /// </summary>
    public class CommandProcessorException : Exception
    {
        /// <summary>
        /// Command processor error code.
        /// </summary>
        private string m_strErrorCode;

        /// <summary>
        /// Message corresponding to error.
        /// </summary>
        private string m_strErrorMessage;

        /// <summary>
        /// Initializes a new instance of the CommandProcessorException class
        /// with specific error and message.
        /// </summary>
        /// <param name="strErrorCode">error code from command processor.</param>
        /// <param name="strDescription">We override Exception to customize the message to be used by CP Exceptions. </param>
        public CommandProcessorException(string strErrorCode, string strDescription)
        {
            // The code is the resource key, such as "ERR_CP_INVALID_ARGLIST", kept apart from the
            // localized text.
            this.m_strErrorCode = strErrorCode;
            this.m_strErrorMessage = strDescription;
        }

        /// <summary>
        /// Gets the command processor error code.
        /// </summary>
        /// <value> The command processor error code as a string</value>
        public string GetCPErrorCode
        {
            get
            {
                return this.m_strErrorCode;
            }
        }

        /// <summary>
        /// Gets the corresponding command processor message.
        /// </summary>
        /// <value> The command processor error message as a string</value>
        public string GetCPErrorMessage
        {
            get
            {
                return this.m_strErrorMessage;
            }
        }
    }
}
