/*
 * Pairs an optional instrument status with a connection state for XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"), Serializable]
    public class StatusEx
    {
        public StatusEx()
        {
            // Because status starts null, XmlSerializer leaves the status element out until one is
            // assigned.
            this.status = null;
            this.connectionState = ConnectionState.UNKNOWN;
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Status status;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionState connectionState;
    }
}
