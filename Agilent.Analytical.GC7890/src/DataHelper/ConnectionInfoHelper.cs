/*
 * Holds a connection description in five plain read-write properties, implementing
 * IRCConnectionInfo so the values can be passed wherever that interface is expected.
 */
using System;

using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.DataHelper
{
    public class ConnectionInfoHelper : IRCConnectionInfo
    {
        /// <summary>
        /// Every field stays at its default (null strings, false for m_SharedPort) until a caller
        /// sets it, and no setter checks its input, so null or empty values are stored as given.
        /// </summary>
        private string m_Address;
        private string m_Details;
        private bool m_SharedPort;
        private string m_SubAddress;
        private string m_Type;

        public string Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }

        public string Details
        {
            get { return m_Details; }
            set { m_Details = value; }
        }

        public bool SharedPort
        {
            get { return m_SharedPort; }
            set { m_SharedPort = value; }
        }

        public string SubAddress
        {
            get { return m_SubAddress; }
            set { m_SubAddress = value; }
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

    }

}
