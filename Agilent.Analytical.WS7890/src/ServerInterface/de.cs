namespace Agilent.Analytical.WS7890.Client {
    using System.Xml.Serialization;
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class FIDDeviceStatus {
        
        private double polarizingVoltageField;
        
        private OnOffState flameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PolarizingVoltage {
            get {
                return this.polarizingVoltageField;
            }
            set {
                this.polarizingVoltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Flame {
            get {
                return this.flameField;
            }
            set {
                this.flameField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class FPDDeviceStatus {
        
        private double photomultiplierHighVoltageField;
        
        private OnOffState flameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PhotomultiplierHighVoltage {
            get {
                return this.photomultiplierHighVoltageField;
            }
            set {
                this.photomultiplierHighVoltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Flame {
            get {
                return this.flameField;
            }
            set {
                this.flameField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class NPDDeviceStatus {
        
        private NPDDeviceBeadStatus beadField;
        
        private double beadVoltageField;
        
        private bool beadVoltageFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NPDDeviceBeadStatus Bead {
            get {
                return this.beadField;
            }
            set {
                this.beadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BeadVoltage {
            get {
                return this.beadVoltageField;
            }
            set {
                this.beadVoltageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool BeadVoltageSpecified {
            get {
                return this.beadVoltageFieldSpecified;
            }
            set {
                this.beadVoltageFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class NPDDeviceBeadStatus {
        
        private double voltageField;
        
        private bool voltageFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool VoltageSpecified {
            get {
                return this.voltageFieldSpecified;
            }
            set {
                this.voltageFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TCDDeviceStatus {
        
        private double referenceCurrentField;
        
        private OnOffState filamentStateField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ReferenceCurrent {
            get {
                return this.referenceCurrentField;
            }
            set {
                this.referenceCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState FilamentState {
            get {
                return this.filamentStateField;
            }
            set {
                this.filamentStateField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeviceHeaterStatus {
        
        private double temperatureField;
        
        private int dutyCycleField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DutyCycle {
            get {
                return this.dutyCycleField;
            }
            set {
                this.dutyCycleField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPStatusSelfTestResults {
        
        private double[] ovenFlapWindingCurrentField;
        
        private double[] valveCurrentField;
        
        private double baseCurrentField;
        
        private double inletFanCurrentField;
        
        private double ovenTriacCurrentField;
        
        private double zoneRelayCurrentField;
        
        [System.Xml.Serialization.XmlElementAttribute("OvenFlapWindingCurrent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double[] OvenFlapWindingCurrent {
            get {
                return this.ovenFlapWindingCurrentField;
            }
            set {
                this.ovenFlapWindingCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ValveCurrent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double[] ValveCurrent {
            get {
                return this.valveCurrentField;
            }
            set {
                this.valveCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BaseCurrent {
            get {
                return this.baseCurrentField;
            }
            set {
                this.baseCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InletFanCurrent {
            get {
                return this.inletFanCurrentField;
            }
            set {
                this.inletFanCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double OvenTriacCurrent {
            get {
                return this.ovenTriacCurrentField;
            }
            set {
                this.ovenTriacCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ZoneRelayCurrent {
            get {
                return this.zoneRelayCurrentField;
            }
            set {
                this.zoneRelayCurrentField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPDiscoveredDevices {
        
        private PoPDiscoveredDevicesModules[] modulesField;
        
        private PoPDiscoveredDevicesHeater[] heaterField;
        
        private ValveState[] valveField;
        
        private CryoTypeID cryoValveField;
        
        private ValveState[] inletCryoValveField;
        
        [System.Xml.Serialization.XmlElementAttribute("Modules", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPDiscoveredDevicesModules[] Modules {
            get {
                return this.modulesField;
            }
            set {
                this.modulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Heater", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPDiscoveredDevicesHeater[] Heater {
            get {
                return this.heaterField;
            }
            set {
                this.heaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveState[] Valve {
            get {
                return this.valveField;
            }
            set {
                this.valveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CryoTypeID CryoValve {
            get {
                return this.cryoValveField;
            }
            set {
                this.cryoValveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InletCryoValve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveState[] InletCryoValve {
            get {
                return this.inletCryoValveField;
            }
            set {
                this.inletCryoValveField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPDiscoveredDevicesModules {
        
        private PoPDeviceStatus deviceStatusField;
        
        private string manufacturingIdField;
        
        private int manufacturingDateField;
        
        private int revCodeField;
        
        private DeviceTypeID typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PoPDeviceStatus DeviceStatus {
            get {
                return this.deviceStatusField;
            }
            set {
                this.deviceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingId {
            get {
                return this.manufacturingIdField;
            }
            set {
                this.manufacturingIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ManufacturingDate {
            get {
                return this.manufacturingDateField;
            }
            set {
                this.manufacturingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RevCode {
            get {
                return this.revCodeField;
            }
            set {
                this.revCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeID Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPDiscoveredDevicesHeater {
        
        private double powerField;
        
        private bool sensorPresentField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Power {
            get {
                return this.powerField;
            }
            set {
                this.powerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SensorPresent {
            get {
                return this.sensorPresentField;
            }
            set {
                this.sensorPresentField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPOvenFlapControl {
        
        private int percentOpenField;
        
        private bool percentOpenFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PercentOpen {
            get {
                return this.percentOpenField;
            }
            set {
                this.percentOpenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PercentOpenSpecified {
            get {
                return this.percentOpenFieldSpecified;
            }
            set {
                this.percentOpenFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPOvenTriacControl {
        
        private OnOffState stateField;
        
        private bool stateFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool StateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
    }
}
