/*
 * Bundles a method, its supplement and a GC connection configuration into one XML-serializable
 * type; the constructor fills all three with new instances, so a fresh object serializes with
 * every part present.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"), Serializable]
    public class GCContextualMethod
    {
        public GCContextualMethod()
        {
            this.method = new Method();
            this.supplement = new MethodSupplement();
            this.configuration = new GCConnectionConfiguration();
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Method method;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodSupplement supplement;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GCConnectionConfiguration configuration;
    }
}
