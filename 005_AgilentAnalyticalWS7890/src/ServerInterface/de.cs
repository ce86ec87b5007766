namespace Agilent.Analytical.WS7890.ServerInterface {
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
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPOvenFanControl {
        
        private OnOffState stateField;
        
        private bool stateFieldSpecified;
        
        private DirectionOfRotation directionField;
        
        private bool directionFieldSpecified;
        
        private int percentFullSpeedField;
        
        private bool percentFullSpeedFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DirectionOfRotation Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DirectionSpecified {
            get {
                return this.directionFieldSpecified;
            }
            set {
                this.directionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PercentFullSpeed {
            get {
                return this.percentFullSpeedField;
            }
            set {
                this.percentFullSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PercentFullSpeedSpecified {
            get {
                return this.percentFullSpeedFieldSpecified;
            }
            set {
                this.percentFullSpeedFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPOvenControl {
        
        private PoPOvenFanControl fanField;
        
        private PoPOvenTriacControl triacField;
        
        private PoPOvenFlapControl flapField;
        
        private OnOffState stateField;
        
        private bool stateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPOvenFanControl Fan {
            get {
                return this.fanField;
            }
            set {
                this.fanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPOvenTriacControl Triac {
            get {
                return this.triacField;
            }
            set {
                this.triacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPOvenFlapControl Flap {
            get {
                return this.flapField;
            }
            set {
                this.flapField = value;
            }
        }
        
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
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPControl {
        
        private PoPDeviceControl[] devicesField;
        
        private PoPOvenControl ovenField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Device", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public PoPDeviceControl[] Devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPOvenControl Oven {
            get {
                return this.ovenField;
            }
            set {
                this.ovenField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PoPDeviceControl))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeviceControl {
        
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

        [System.Xml.Serialization.XmlIgnore]
        public bool ElectrometerTemperatureSpecified {
            get {
                return this.electrometerTemperatureFieldSpecified;
            }
            set {
                this.electrometerTemperatureFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPDeviceControl : DeviceControl {
        
        private OnOffState powerField;
        
        private bool powerFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Power {
            get {
                return this.powerField;
            }
            set {
                this.powerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PowerSpecified {
            get {
                return this.powerFieldSpecified;
            }
            set {
                this.powerFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPDetectorType {
        
        private bool configureField;
        
        private int signal1ModuleAddressField;
        
        private int signal2ModuleAddressField;
        
        private int ePCModuleAddressField;
        
        private int heater1Field;
        
        private int heater2Field;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Configure {
            get {
                return this.configureField;
            }
            set {
                this.configureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Signal1ModuleAddress {
            get {
                return this.signal1ModuleAddressField;
            }
            set {
                this.signal1ModuleAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Signal2ModuleAddress {
            get {
                return this.signal2ModuleAddressField;
            }
            set {
                this.signal2ModuleAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EPCModuleAddress {
            get {
                return this.ePCModuleAddressField;
            }
            set {
                this.ePCModuleAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Heater1 {
            get {
                return this.heater1Field;
            }
            set {
                this.heater1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Heater2 {
            get {
                return this.heater2Field;
            }
            set {
                this.heater2Field = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPInletType {
        
        private bool configureField;
        
        private int ePCModuleAddressField;
        
        private int heaterField;
        
        private int cryoValveField;
        
        private bool cryoValveFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Configure {
            get {
                return this.configureField;
            }
            set {
                this.configureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EPCModuleAddress {
            get {
                return this.ePCModuleAddressField;
            }
            set {
                this.ePCModuleAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Heater {
            get {
                return this.heaterField;
            }
            set {
                this.heaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CryoValve {
            get {
                return this.cryoValveField;
            }
            set {
                this.cryoValveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CryoValveSpecified {
            get {
                return this.cryoValveFieldSpecified;
            }
            set {
                this.cryoValveFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPConfigurationManifest {
        
        private PoPConfigurationManifestModules modulesField;
        
        private string wSDLVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPConfigurationManifestModules Modules {
            get {
                return this.modulesField;
            }
            set {
                this.modulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WSDLVersion {
            get {
                return this.wSDLVersionField;
            }
            set {
                this.wSDLVersionField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPConfigurationManifestModules {
        
        private PoPInletType frontInletField;
        
        private PoPInletType backInletField;
        
        private PoPDetectorType backDetectorField;
        
        private PoPDetectorType frontDetectorField;
        
        private PoPDetectorType auxDetector1Field;
        
        private PoPDetectorType auxDetector2Field;
        
        private PoPInletType pCM_AField;
        
        private PoPInletType pCM_BField;
        
        private PoPInletType pCM_CField;
        
        private PoPAPCType aPC123Field;
        
        private PoPAPCType aPC456Field;
        
        private PoPAPCType aPC789Field;
        
        private PoPConfigurationManifestModulesValveBox valveBoxField;
        
        private PoPAuxTempType auxTemp1Field;
        
        private PoPAuxTempType auxTemp2Field;
        
        private PoPAuxTempType auxTemp3Field;
        
        private PoPConfigurationManifestModulesOven ovenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPInletType FrontInlet {
            get {
                return this.frontInletField;
            }
            set {
                this.frontInletField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPInletType BackInlet {
            get {
                return this.backInletField;
            }
            set {
                this.backInletField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPDetectorType BackDetector {
            get {
                return this.backDetectorField;
            }
            set {
                this.backDetectorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPDetectorType FrontDetector {
            get {
                return this.frontDetectorField;
            }
            set {
                this.frontDetectorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPDetectorType AuxDetector1 {
            get {
                return this.auxDetector1Field;
            }
            set {
                this.auxDetector1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPDetectorType AuxDetector2 {
            get {
                return this.auxDetector2Field;
            }
            set {
                this.auxDetector2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPInletType PCM_A {
            get {
                return this.pCM_AField;
            }
            set {
                this.pCM_AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPInletType PCM_B {
            get {
                return this.pCM_BField;
            }
            set {
                this.pCM_BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPInletType PCM_C {
            get {
                return this.pCM_CField;
            }
            set {
                this.pCM_CField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPAPCType APC123 {
            get {
                return this.aPC123Field;
            }
            set {
                this.aPC123Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPAPCType APC456 {
            get {
                return this.aPC456Field;
            }
            set {
                this.aPC456Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPAPCType APC789 {
            get {
                return this.aPC789Field;
            }
            set {
                this.aPC789Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPConfigurationManifestModulesValveBox ValveBox {
            get {
                return this.valveBoxField;
            }
            set {
                this.valveBoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPAuxTempType AuxTemp1 {
            get {
                return this.auxTemp1Field;
            }
            set {
                this.auxTemp1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPAuxTempType AuxTemp2 {
            get {
                return this.auxTemp2Field;
            }
            set {
                this.auxTemp2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPAuxTempType AuxTemp3 {
            get {
                return this.auxTemp3Field;
            }
            set {
                this.auxTemp3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoPConfigurationManifestModulesOven Oven {
            get {
                return this.ovenField;
            }
            set {
                this.ovenField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPAPCType {
        
        private bool configureField;
        
        private int ePCModuleAddressField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Configure {
            get {
                return this.configureField;
            }
            set {
                this.configureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EPCModuleAddress {
            get {
                return this.ePCModuleAddressField;
            }
            set {
                this.ePCModuleAddressField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PoPConfigurationManifestModulesValveBox {
        
        private bool configureField;
        
        private int heater1Field;
        
        private int heater2Field;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Configure {
            get {
                return this.configureField;
            }
            set {
                this.configureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Heater1 {
            get {
                return this.heater1Field;
            }
            set {
                this.heater1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Heater2 {
            get {
                return this.heater2Field;
            }
            set {
                this.heater2Field = value;
            }
        }
    }
}
