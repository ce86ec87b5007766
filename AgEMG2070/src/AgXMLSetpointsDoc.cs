/*
 * Loads an embedded lookup table that maps 6890 setpoints to 7890 setpoints, then answers one
 * query at a time. MatchSetpoints builds an XPath query from a command name, a setpoint and an
 * optional type. On a single matching row it copies that row's attributes into fields, which the
 * read-only properties then expose. Callers must run MatchSetpoints before reading the properties,
 * which keep the last single match until another single match replaces them.
 */
using System;
using Agilent.Analytical.Utility.AgXMLUtil;
using System.Xml.Serialization;
using AgEMG2070.Properties;

namespace AgEMG2070
{
    /// <summary>
    /// Class which implements an AgXMLDocument to do a lookup of the translations from 6890 to 7890 setpoints.
    /// The lookup table is loaded from an embedded resource.
    /// </summary>
    public class AgXMLSetpointsDoc : AgXMLDoc
    {
        private string m_6890cmdName;
        /// <summary>
        /// These stay null until a query matches exactly one row.
        /// </summary>
        private string m_Setpoint6890;
        private string m_Setpoint7890;
        private string m_Xpath7890;
        private string m_Setpoint6890Type;
        private string m_Setpoint7890Type;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AgXMLSetpointsDoc()
        {
            this.Load(Resources.Setpoint6890to7890);
        }

        /// <summary>
        /// The XPath of the 7890 setpoint.
        /// </summary>
        public string Xpath7890
        {
            get { return this.m_Xpath7890; }

        }
        public string Setpoint7890
        {
            get { return this.m_Setpoint7890; }

        }
        public string Setpoint6890
        {
            get { return this.m_Setpoint6890; }

        }

        public string Setpoint7890Type
        {
            get { return this.m_Setpoint7890Type; }

        }
        public string Setpoint6890Type
        {
            get { return this.m_Setpoint6890Type; }

        }
        public bool MatchSetpoints(string cmdName6890, string setpoint6890, string setpoint6890type)
        {
            string setpointSearchStr = "";
            bool matched = false;

            // The type filter is added only when a type is given; for example, command Oven,
            // setpoint Temp and an empty type give /commands/Oven/setpoint[@Setpoint6890 =
            // 'Temp'].
            if (setpoint6890type != null && setpoint6890type.Length > 0)
            {
                setpointSearchStr = String.Format("/commands/{0}/setpoint[@Setpoint6890 = '{1}'][@Setpoint6890Type = '{2}']",
                    cmdName6890, setpoint6890, setpoint6890type);
            }
            else
            {
                setpointSearchStr = String.Format("/commands/{0}/setpoint[@Setpoint6890 = '{1}']",
                    cmdName6890, setpoint6890);
            }
            if (Exists(setpointSearchStr))
            {
                AgXMLDocSelection doc = GetDocSelection(setpointSearchStr);
                // Only one matching row is accepted; with several, the count is written to the
                // console, false is returned and the fields keep their earlier values.
                if (doc.Singleton())
                {
                    this.m_6890cmdName = cmdName6890;
                    this.m_Setpoint6890 = setpoint6890;
                    // This comes from the row rather than the argument, so it holds the table's
                    // type even when the caller passed none.
                    this.m_Setpoint6890Type = doc.Attribute("Setpoint6890Type").ToString();
                    this.m_Xpath7890 = doc.Attribute("Xpath7890").ToString();
                    this.m_Setpoint7890 = doc.Attribute("Setpoint7890").ToString();
                    this.m_Setpoint7890Type = doc.Attribute("Setpoint7890Type").ToString();
                    // A row with an empty Xpath7890 still updates every field but returns false.
                    if (this.m_Xpath7890.Length == 0)
                    {
                        // a missing target is treated like a NOP command.
                        matched = false;
                    }
                    else
                    {
                        matched = true;
                    }
                }
                else
                {
                    System.Console.WriteLine("Found {0} instances of {1}", doc.Size(), cmdName6890);
                }
            }
            else
            {
                matched = false;
            }
            return matched;
        }
    }
}
