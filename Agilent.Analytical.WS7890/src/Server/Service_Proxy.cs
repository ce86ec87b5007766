using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class FirmwareRevisionInfo {
        
        private string bootLoaderField;
        
        private string manufacturingField;
        
        private string gCApplicationField;
        
        private string fPGAField;
        
        private string fontField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BootLoader {
            get {
                return this.bootLoaderField ;
            }
            set {
                this.bootLoaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturing {
            get {
                return this.manufacturingField ;
            }
            set {
                this.manufacturingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GCApplication {
            get {
                return this.gCApplicationField ;
            }
            set {
                this.gCApplicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FPGA {
            get {
                return this.fPGAField ;
            }
            set {
                this.fPGAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Font {
            get {
                return this.fontField ;
            }
            set {
                this.fontField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class PoP_DeviceInfo {
        
        private string manufacturingIDField;
        
        private uint manufacturingDateField;
        
        private int addressField;
        
        private bool configuredForGCField;
        
        private uint fWRevCodeField;
        
        private uint eEPROMRevCodeField;
        
        private DeviceTypeID typeIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID {
            get {
                return this.manufacturingIDField ;
            }
            set {
                this.manufacturingIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ManufacturingDate {
            get {
                return this.manufacturingDateField ;
            }
            set {
                this.manufacturingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Address {
            get {
                return this.addressField ;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConfiguredForGC {
            get {
                return this.configuredForGCField ;
            }
            set {
                this.configuredForGCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint FWRevCode {
            get {
                return this.fWRevCodeField ;
            }
            set {
                this.fWRevCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint EEPROMRevCode {
            get {
                return this.eEPROMRevCodeField ;
            }
            set {
                this.eEPROMRevCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeID TypeID {
            get {
                return this.typeIDField ;
            }
            set {
                this.typeIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PoP_ConfigurationFrontInlet : PoP_DeviceInfo {
        
        private int maxPressureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxPressure {
            get {
                return this.maxPressureField ;
            }
            set {
                this.maxPressureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PoP_ConfigurationBackInlet : PoP_DeviceInfo {
        
        private int maxPressureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxPressure {
            get {
                return this.maxPressureField ;
            }
            set {
                this.maxPressureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PoP_ConfigurationALS {
        
        private string controllerVersionField;
        
        private string controllerModelField;
        
        private string manufacturingIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControllerVersion {
            get {
                return this.controllerVersionField ;
            }
            set {
                this.controllerVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControllerModel {
            get {
                return this.controllerModelField ;
            }
            set {
                this.controllerModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID {
            get {
                return this.manufacturingIDField ;
            }
            set {
                this.manufacturingIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class Owner {
        
        private string nameField;
        
        private string addressField;
        
        private long remainingLeaseField;
        
        private bool remainingLeaseFieldSpecified;
        
        private System.DateTime leaseInceptionField;
        
        private bool leaseInceptionFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField ;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Address {
            get {
                return this.addressField ;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long RemainingLease {
            get {
                return this.remainingLeaseField ;
            }
            set {
                this.remainingLeaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemainingLeaseSpecified {
            get {
                return this.remainingLeaseFieldSpecified ;
            }
            set {
                this.remainingLeaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LeaseInception {
            get {
                return this.leaseInceptionField ;
            }
            set {
                this.leaseInceptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeaseInceptionSpecified {
            get {
                return this.leaseInceptionFieldSpecified ;
            }
            set {
                this.leaseInceptionFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class NPDBeadAdjustment {
        
        private DetectorPositionID positionField;
        
        private double heatupRampRateField;
        
        private double litOffsetField;
        
        private double litDelayField;
        
        private double cooldownRampRateField;
        
        private double targetOffsetField;
        
        private double targetVoltageField;
        
        private double maximumVoltageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DetectorPositionID Position {
            get {
                return this.positionField ;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HeatupRampRate {
            get {
                return this.heatupRampRateField ;
            }
            set {
                this.heatupRampRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double LitOffset {
            get {
                return this.litOffsetField ;
            }
            set {
                this.litOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double LitDelay {
            get {
                return this.litDelayField ;
            }
            set {
                this.litDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double CooldownRampRate {
            get {
                return this.cooldownRampRateField ;
            }
            set {
                this.cooldownRampRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TargetOffset {
            get {
                return this.targetOffsetField ;
            }
            set {
                this.targetOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TargetVoltage {
            get {
                return this.targetVoltageField ;
            }
            set {
                this.targetVoltageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaximumVoltage {
            get {
                return this.maximumVoltageField ;
            }
            set {
                this.maximumVoltageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class MountDeviceRequest {
        
        private int deviceField;
        
        private bool deviceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Device {
            get {
                return this.deviceField ;
            }
            set {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceSpecified {
            get {
                return this.deviceFieldSpecified ;
            }
            set {
                this.deviceFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class MultipositionValveControl {
        
        private uint positionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Position {
            get {
                return this.positionField ;
            }
            set {
                this.positionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class RuntimeEvent {
        
        private double runTimeField;
        
        private EventType typeField;
        
        private int positionField;
        
        private double valueField;
        
        private string moduleMsgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double RunTime {
            get {
                return this.runTimeField ;
            }
            set {
                this.runTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EventType Type {
            get {
                return this.typeField ;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position {
            get {
                return this.positionField ;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Value {
            get {
                return this.valueField ;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModuleMsg {
            get {
                return this.moduleMsgField ;
            }
            set {
                this.moduleMsgField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class PCMModuleControl {
        
        private PCMModuleControlChannelA channelAField;
        
        private PCMModuleControlChannelB channelBField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleControlChannelA ChannelA {
            get {
                return this.channelAField ;
            }
            set {
                this.channelAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleControlChannelB ChannelB {
            get {
                return this.channelBField ;
            }
            set {
                this.channelBField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class ReadinessControl {
        
        private bool determinesReadinessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DeterminesReadiness {
            get {
                return this.determinesReadinessField ;
            }
            set {
                this.determinesReadinessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PCMModuleControlChannelA : ReadinessControl {
        
        private PCMModuleControlChannelASetpoints setpointsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleControlChannelASetpoints Setpoints {
            get {
                return this.setpointsField ;
            }
            set {
                this.setpointsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PCMModuleControlChannelASetpoints {
        
        private RampControl pneumaticsField;
        
        private RampControl temperatureField;
        
        private PressureControlModeID modeField;
        
        private double totalFlowField;
        
        private double pressureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pneumatics {
            get {
                return this.pneumaticsField ;
            }
            set {
                this.pneumaticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature {
            get {
                return this.temperatureField ;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PressureControlModeID Mode {
            get {
                return this.modeField ;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TotalFlow {
            get {
                return this.totalFlowField ;
            }
            set {
                this.totalFlowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Pressure {
            get {
                return this.pressureField ;
            }
            set {
                this.pressureField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class RampControl {
        
        private RampSpec[] rampField;
        
        private OnOffState stateField;
        
        private double initialHoldTimeField;
        
        private double initialValueField;
        
        private double postRunValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ramp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampSpec[] Ramp {
            get {
                return this.rampField ;
            }
            set {
                this.rampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State {
            get {
                return this.stateField ;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InitialHoldTime {
            get {
                return this.initialHoldTimeField ;
            }
            set {
                this.initialHoldTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InitialValue {
            get {
                return this.initialValueField ;
            }
            set {
                this.initialValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PostRunValue {
            get {
                return this.postRunValueField ;
            }
            set {
                this.postRunValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class RampSpec {
        
        private double rateField;
        
        private double nextField;
        
        private double holdTimeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Rate {
            get {
                return this.rateField ;
            }
            set {
                this.rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Next {
            get {
                return this.nextField ;
            }
            set {
                this.nextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HoldTime {
            get {
                return this.holdTimeField ;
            }
            set {
                this.holdTimeField = value;
            }
        }
    }
}
