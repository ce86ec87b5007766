namespace Agilent.Analytical.WS7890.Client
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PoPDeviceControl))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class DeviceControl {
        
        private double electrometerTemperatureField;
        
        private bool electrometerTemperatureFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ElectrometerTemperature {
            get {
                return this.electrometerTemperatureField;
            }
            set {
                this.electrometerTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElectrometerTemperatureSpecified {
            get {
                return this.electrometerTemperatureFieldSpecified;
            }
            set {
                this.electrometerTemperatureFieldSpecified = value;
            }
        }
    }
}
