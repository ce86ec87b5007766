/*
 * Describes the ALS sample tray as XML attributes. It carries the same identity strings and
 * presence flag as the controller and injector records, plus a position count and a BCR presence
 * flag. It is plain data with no validation, serialized into the GC7890 schema namespace and
 * nested in ALSInfo as the Tray element.
 */
namespace Agilent.Analytical.WS7890.Client {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class ALSTrayInfo {

        private string modelField;

        private string firmwareRevField;

        private string manufacturingIDField;

        private bool presentField;

        /// <summary>
        /// Positions is taken straight from the attribute, and a missing attribute gives 0. Nothing
        /// here ties it to an injector's TurretMaxSamples.
        /// </summary>
        private int positionsField;

        /// <summary>
        /// XmlSerializer names the attribute after the property, so it is spelled BCRPresent
        /// whatever the field is called. Like the other bools, it is written every time, false
        /// included.
        /// </summary>
        private bool bCRPresentField;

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

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present {
            get {
                return this.presentField;
            }
            set {
                this.presentField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int Positions {
            get {
                return this.positionsField;
            }
            set {
                this.positionsField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BCRPresent {
            get {
                return this.bCRPresentField;
            }
            set {
                this.bCRPresentField = value;
            }
        }
    }
}
