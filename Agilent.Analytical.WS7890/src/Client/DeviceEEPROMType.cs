/*
 * Carries one EEPROM payload for XML exchange: an array of value entries, plus Device and Address
 * integers and an IgnoreChecksum flag as attributes. The class stores these without interpreting
 * them.
 */
namespace Agilent.Analytical.WS7890.Client {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class DeviceEEPROMType {

        private DeviceEEPROMTypeEEPROMValue[] eEPROMValueField;

        /// <summary>
        /// Device and Address are plain ints with no range check and default to 0 when their
        /// attributes are absent, so a zero may mean either a real zero or not sent.
        /// </summary>
        private int deviceField;

        private int addressField;

        private bool ignoreChecksumField;

        /// <summary>
        /// Each array item is written as its own EEPROMValue child element, in array order, with no
        /// wrapping element. A null array writes no EEPROMValue elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("EEPROMValue", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceEEPROMTypeEEPROMValue[] EEPROMValue {
            get {
                return this.eEPROMValueField;
            }
            set {
                this.eEPROMValueField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int Device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IgnoreChecksum {
            get {
                return this.ignoreChecksumField;
            }
            set {
                this.ignoreChecksumField = value;
            }
        }
    }
}
