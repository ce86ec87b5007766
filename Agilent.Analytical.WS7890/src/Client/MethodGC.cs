namespace Agilent.Analytical.WS7890.Client {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MethodGC {
        
        private InletMethod[] inletField;
        
        private ColumnMethod[] columnField;
        
        private OvenMethod ovenField;
        
        private DetectorMethod[] detectorField;
        
        private AuxThermalZoneMethod[] auxThermalZoneField;
        
        private MethodGCAuxPressure[] auxPressureField;
        
        private PCMModuleControl[] pCMField;
        
        private RuntimeEvent[] persistentRuntimeEventsField;
        
        private RuntimeEvent[] volatileRuntimeEventsField;
        
        private GCxGCValveMethod gCxGCValveField;
        
        private ValveMethod[] valveField;
        
        private ValveBoxMethod valveBoxField;
        
        private MethodGCCryoFocus cryoFocusField;
        
        private double postRunHoldTimeField;
        
        private OnOffState autoPrepRunField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Inlet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethod[] Inlet {
            get {
                return this.inletField;
            }
            set {
                this.inletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Column", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnMethod[] Column {
            get {
                return this.columnField;
            }
            set {
                this.columnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OvenMethod Oven {
            get {
                return this.ovenField;
            }
            set {
                this.ovenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Detector", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetectorMethod[] Detector {
            get {
                return this.detectorField;
            }
            set {
                this.detectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuxThermalZone", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AuxThermalZoneMethod[] AuxThermalZone {
            get {
                return this.auxThermalZoneField;
            }
            set {
                this.auxThermalZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuxPressure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodGCAuxPressure[] AuxPressure {
            get {
                return this.auxPressureField;
            }
            set {
                this.auxPressureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PCM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleControl[] PCM {
            get {
                return this.pCMField;
            }
            set {
                this.pCMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PersistentRuntimeEvents", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RuntimeEvent[] PersistentRuntimeEvents {
            get {
                return this.persistentRuntimeEventsField;
            }
            set {
                this.persistentRuntimeEventsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VolatileRuntimeEvents", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RuntimeEvent[] VolatileRuntimeEvents {
            get {
                return this.volatileRuntimeEventsField;
            }
            set {
                this.volatileRuntimeEventsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GCxGCValveMethod GCxGCValve {
            get {
                return this.gCxGCValveField;
            }
            set {
                this.gCxGCValveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveMethod[] Valve {
            get {
                return this.valveField;
            }
            set {
                this.valveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveBoxMethod ValveBox {
            get {
                return this.valveBoxField;
            }
            set {
                this.valveBoxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodGCCryoFocus CryoFocus {
            get {
                return this.cryoFocusField;
            }
            set {
                this.cryoFocusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PostRunHoldTime {
            get {
                return this.postRunHoldTimeField;
            }
            set {
                this.postRunHoldTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState AutoPrepRun {
            get {
                return this.autoPrepRunField;
            }
            set {
                this.autoPrepRunField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InletMethod : ReadinessControl {
        
        private InletMethodSetpoints setpointsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethodSetpoints Setpoints {
            get {
                return this.setpointsField;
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
    public partial class InletMethodSetpoints {
        
        private RampControl temperatureField;
        
        private RampControl pressureField;
        
        private CryoControl cryoField;
        
        private InletGasSaverControl gasSaverField;
        
        private InletMethodSetpointsOperation operationField;
        
        private bool cOCTrackOvenField;
        
        private double septumPurgeFlowField;
        
        private OnOffState septumPurgeStateField;
        
        private bool septumPurgeSwitchingField;
        
        private double septumPurgeSwitchTimeField;
        
        private double totalFlowField;
        
        private OnOffState totalFlowStateField;
        
        private PneumaticControlMode controlModeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pressure {
            get {
                return this.pressureField;
            }
            set {
                this.pressureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CryoControl Cryo {
            get {
                return this.cryoField;
            }
            set {
                this.cryoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletGasSaverControl GasSaver {
            get {
                return this.gasSaverField;
            }
            set {
                this.gasSaverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethodSetpointsOperation Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool COCTrackOven {
            get {
                return this.cOCTrackOvenField;
            }
            set {
                this.cOCTrackOvenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SeptumPurgeFlow {
            get {
                return this.septumPurgeFlowField;
            }
            set {
                this.septumPurgeFlowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState SeptumPurgeState {
            get {
                return this.septumPurgeStateField;
            }
            set {
                this.septumPurgeStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeptumPurgeSwitching {
            get {
                return this.septumPurgeSwitchingField;
            }
            set {
                this.septumPurgeSwitchingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SeptumPurgeSwitchTime {
            get {
                return this.septumPurgeSwitchTimeField;
            }
            set {
                this.septumPurgeSwitchTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TotalFlow {
            get {
                return this.totalFlowField;
            }
            set {
                this.totalFlowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState TotalFlowState {
            get {
                return this.totalFlowStateField;
            }
            set {
                this.totalFlowStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticControlMode ControlMode {
            get {
                return this.controlModeField;
            }
            set {
                this.controlModeField = value;
            }
        }
    }
}
