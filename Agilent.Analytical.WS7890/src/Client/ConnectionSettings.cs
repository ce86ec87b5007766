/*
 * Holds the connection details of one GC as public fields that XmlSerializer reads and writes
 * under the GC7890 schema namespace, and the constructor gives every field a non-null default.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"), Serializable]
    public class ConnectionSettings
    {
        /// <summary>
        /// Strings start empty rather than null, so XmlSerializer writes each one as an empty
        /// element instead of leaving it out; TypeOfConnection starts at UNKNOWN and
        /// OwnershipTimeout at -1 rather than 0.
        /// </summary>
        public ConnectionSettings()
        {
            this.TypeOfConnection = ConnectionType.UNKNOWN;
            this.ConnectionSpecification = string.Empty;
            this.GCName = string.Empty;
            this.GCNotes = string.Empty;
            this.SerialNumber = string.Empty;
            this.ModelName = string.Empty;
            this.OwnershipTimeout = -1;
            this.WsdlVersion = string.Empty;
        }

        /// <summary>
        /// Unqualified form writes this element without the namespace of the enclosing type, and
        /// the same holds for every field below.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionType TypeOfConnection;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ConnectionSpecification;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GCName;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GCNotes;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SerialNumber;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ModelName;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int OwnershipTimeout;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WsdlVersion;
    }
}
