/*
 * Holds a READ_BCR step whose parameter text is kept word for word. The Command setter strips any
 * trailing comment and the verb, and the getter rebuilds the text from the verb and the
 * parameters. The step always goes to the tray channel, and both display strings put the
 * parameters into the READ_BCR_Display resource text.
 */
using System;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Reads the barcode of the vial at the reader. "READ_BCR {parameters}"; the parameters are
    /// kept as written and passed through unchanged.
    /// </summary>
    public class ReadBarcodeCommand : SamplerCommandBase
    {
        private string m_parameters;

        public ReadBarcodeCommand()
        {
            m_verb = "READ_BCR";
            m_parameters = string.Empty;
        }

        public ReadBarcodeCommand(ReadBarcodeCommand src)
            : base(src)
        {
            m_parameters = src.m_parameters;
        }

        public ReadBarcodeCommand(string commandString)
            : this()
        {
            // Going through the Command setter checks the verb, so text with a different verb
            // throws ArgumentException.
            Command = commandString;
        }

        public override string Command
        {
            // With no parameters the command is the bare verb, with no trailing space.
            get { return string.IsNullOrEmpty(m_parameters) ? m_verb : m_verb + " " + m_parameters; }
            set
            {
                string text = value;
                int commentDelimiter = text.IndexOf(Utilities.CommentSeparator);
                if (commentDelimiter >= 0)
                {
                    text = text.Substring(0, commentDelimiter);
                }
                text = text.Trim();
                // Requiring the verb alone or followed by a space rejects longer verbs that only
                // begin with READ_BCR, such as READ_BCRX.
                if (text != m_verb && !text.StartsWith(m_verb + " "))
                {
                    throw new ArgumentException(
                        String.Format("Invalid command string - verb must be {0} for {1}", m_verb, value));
                }
                // Extra spaces after the verb are trimmed, so "READ_BCR  12" stores "12".
                m_parameters = text.Substring(m_verb.Length).Trim();
            }
        }

        public override string DisplayString
        {
            // Every occurrence of %s in the resource text is replaced by the parameters.
            get { return AlsCommandResources.READ_BCR_Display.Replace("%s", m_parameters); }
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
            return new ReadBarcodeCommand(this);
        }
    }
}
