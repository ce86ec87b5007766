/*
 * Pairs a gas identifier with a pressure control mode for one APC channel, with both enums written
 * as XML attributes. Reading text that matches none of an enum's serialized names throws. A
 * missing attribute leaves that enum at its value 0.
 */
namespace Agilent.Analytical.WS7890.Client {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class APCChannelInfo {

        private GasID gasField;

        private PressureControlModeID controlModeField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public GasID Gas {
            get {
                return this.gasField;
            }
            set {
                this.gasField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public PressureControlModeID ControlMode {
            get {
                return this.controlModeField;
            }
            set {
                this.controlModeField = value;
            }
        }
    }
}
