/*
 * Pairs a GC's connection settings with its configuration and counter descriptions for
 * XmlSerializer, which writes the two flags as XML attributes and the rest as child elements. The
 * constructor creates both wrapped objects, so ConnectionSettings and GCConfiguration do not
 * return null unless a setter stores null.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"), Serializable]
    public class GCConnectionConfiguration
    {
        private ConnectionSettings m_connectSettings;
        private GC_Configuration m_objGCConfiguration;

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool KeyboardLocked;

        /// <summary>
        /// By the XmlSerializer Specified convention, KeyboardLocked is written only when this is
        /// true, and reading sets it true when the attribute is present; XmlIgnore keeps this flag
        /// itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool KeyboardLockedSpecified;

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool NoPrepOnManual;

        /// <summary>
        /// The same pairing applies to NoPrepOnManual: set this to true, or the attribute is left
        /// out.
        /// </summary>
        [XmlIgnore]
        public bool NoPrepOnManualSpecified;

        /// <summary>
        /// What each diagnostic counter of the GC is; the method enables them (MethodGC.Counter).
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CounterInfo[] Counter;

        /// <summary>
        /// Counter is not set here and stays null, so no Counter elements are written until an
        /// array is assigned.
        /// </summary>
        public GCConnectionConfiguration()
        {
            this.m_connectSettings = new ConnectionSettings();
            this.m_objGCConfiguration = new GC_Configuration();
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionSettings ConnectionSettings
        {
            get
            {
                return this.m_connectSettings;
            }
            set
            {
                this.m_connectSettings = value;
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_Configuration GCConfiguration
        {
            get
            {
                return this.m_objGCConfiguration;
            }
            set
            {
                this.m_objGCConfiguration = value;
            }
        }
    }
}
