/*
 * Carries the identity of an ALS controller (model, firmware revision, manufacturing ID) and a
 * presence flag between XML and .NET code. XmlSerializer maps each property to an XML attribute in
 * the GC7890 schema namespace, and ALSInfo holds one of these as its Controller element.
 */
namespace Agilent.Analytical.WS7890.Client {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class ALSControllerInfo {

        private string modelField;

        private string firmwareRevField;

        private string manufacturingIDField;

        private bool presentField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirmwareRev {
            get {
                return this.firmwareRevField;
            }
            set {
                this.firmwareRevField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID {
            get {
                return this.manufacturingIDField;
            }
            set {
                this.manufacturingIDField = value;
            }
        }

        /// <summary>
        /// Present is a bool, so XmlSerializer writes it every time, false included, and reading an
        /// element without the attribute leaves it false. A null Model, FirmwareRev or
        /// ManufacturingID is simply left out of the XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present {
            get {
                return this.presentField;
            }
            set {
                this.presentField = value;
            }
        }
    }
}
