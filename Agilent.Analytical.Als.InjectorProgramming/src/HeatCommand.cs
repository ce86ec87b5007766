/*
 * Models a HEAT sampler command whose temperature is kept as text and whose heating time is kept
 * as an integer. The Command setter and the string constructor parse text of the form "HEAT
 * temperature,time" through Utilities.ParseCommandString, which is asked for two parameters. The
 * Command getter writes the same form back out with invariant culture. Display text comes from a
 * resource format string, the command is routed to the Tray channel, and Clone goes through the
 * copy constructor.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;


namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class HeatCommand : SamplerCommandBase
    {
        private string m_paramTemperature;
        private int m_paramHeatingTime;

        /// <summary>
        /// The verb must be set here because the string constructor chains to this one before it
        /// parses.
        /// </summary>
        public HeatCommand()
        {
            m_verb = "HEAT";
            m_paramTemperature = "-1";
            m_paramHeatingTime = -1;
        }

        public HeatCommand(HeatCommand src)
            : base(src)
        {
            m_paramTemperature = src.m_paramTemperature;
            m_paramHeatingTime = src.m_paramHeatingTime;
        }

        public HeatCommand(string commandString) : this()
        {
            ParseCommandString(commandString);
        }

        public string Temperature
        {
            get { return m_paramTemperature; }
            set { m_paramTemperature = value; }
        }

        public int HeatingTime
        {
            get { return m_paramHeatingTime; }
            set { m_paramHeatingTime = value; }
        }

        private void ParseCommandString(string commandString)
        {
            string[] commandParams = Utilities.ParseCommandString(commandString, m_verb, 2);
            m_paramTemperature = commandParams[0];
            // If the second parameter is not an integer, Parse throws after the temperature has
            // already been overwritten.
            m_paramHeatingTime = Int32.Parse(commandParams[1], CultureInfo.InvariantCulture);
        }

        public override string Command
        {
            get
            {
                // Invariant culture keeps the integer's digits the same in every locale, so
                // temperature "80" and time 30 give "HEAT 80,30".
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                return string.Format(currentCulture, "HEAT {0},{1}",
                    m_paramTemperature, m_paramHeatingTime);
            }
            set
            {
                ParseCommandString(value);
            }
        }

        public override string DisplayString
        {
            get
            {
                string displaystring = Resources.Display_HEAT;
                // This uses the current culture, unlike Command, and the resource text is expected
                // to hold placeholders {0} and {1}.
                return string.Format(displaystring, m_paramTemperature, m_paramHeatingTime);
            }
        }

        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            // The config is not used here, so the result matches DisplayString.
            string displaystring = Resources.Display_HEAT;
            return string.Format(displaystring, m_paramTemperature, m_paramHeatingTime);
        }

        public override CommandChannel CommandChannel
        {
            get { return CommandChannel.Tray; }
        }

        public override ISamplerCommand Clone()
        {
            return new HeatCommand(this);
        }
    }
}
