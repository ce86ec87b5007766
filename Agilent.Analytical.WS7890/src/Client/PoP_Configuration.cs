using System;
using System.Diagnostics;

namespace Agilent.Analytical.WS7890.Client {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class PoP_Configuration {
        
        private FirmwareRevisionInfo fWRevisionField;
        
        private PoP_DeviceInfo aPC1Field;
        
        private PoP_DeviceInfo aPC2Field;
        
        private PoP_DeviceInfo aPC3Field;
        
        private PoP_DeviceInfo pCMAField;
        
        private PoP_DeviceInfo pCMBField;
        
        private PoP_DeviceInfo pCMCField;
        
        private uint auxThermalZone1Field;
        
        private uint auxThermalZone2Field;
        
        private uint frontInletZoneField;
        
        private uint backInletZoneField;
        
        private uint frontDetectorZoneField;
        
        private uint backDetectorZoneField;
        
        private uint thirdDetectorZoneField;
        
        private ValveType valve1Field;
        
        private ValveType valve2Field;
        
        private ValveType valve3Field;
        
        private ValveType valve4Field;
        
        private ValveType valve5Field;
        
        private ValveType valve6Field;
        
        private ValveType valve7Field;
        
        private ValveType valve8Field;
        
        private PoP_ConfigurationFrontInlet frontInletField;
        
        private PoP_ConfigurationBackInlet backInletField;
        
        private PoP_DeviceInfo frontDetectorField;
        
        private PoP_DeviceInfo backDetectorField;
        
        private PoP_DeviceInfo thirdDetectorField;
        
        private PoP_DeviceInfo fourthDetectorField;
        
        private PoP_DeviceInfo frontDetectorEPCField;
        
        private PoP_DeviceInfo backDetectorEPCField;
        
        private PoP_DeviceInfo thirdDetectorEPCField;
        
        private PoP_ConfigurationALS aLSField;
        
        private CryoTypeID cryoTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FirmwareRevisionInfo FWRevision {
            get {
                return this.fWRevisionField;
            }
            set {
                this.fWRevisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo APC1 {
            get {
                return this.aPC1Field;
            }
            set {
                this.aPC1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo APC2 {
            get {
                return this.aPC2Field;
            }
            set {
                this.aPC2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo APC3 {
            get {
                return this.aPC3Field;
            }
            set {
                this.aPC3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo PCMA {
            get {
                return this.pCMAField;
            }
            set {
                this.pCMAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo PCMB {
            get {
                return this.pCMBField;
            }
            set {
                this.pCMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo PCMC {
            get {
                return this.pCMCField;
            }
            set {
                this.pCMCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint AuxThermalZone1 {
            get {
                return this.auxThermalZone1Field;
            }
            set {
                this.auxThermalZone1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint AuxThermalZone2 {
            get {
                return this.auxThermalZone2Field;
            }
            set {
                this.auxThermalZone2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint FrontInletZone {
            get {
                return this.frontInletZoneField;
            }
            set {
                this.frontInletZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint BackInletZone {
            get {
                return this.backInletZoneField;
            }
            set {
                this.backInletZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint FrontDetectorZone {
            get {
                return this.frontDetectorZoneField;
            }
            set {
                this.frontDetectorZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint BackDetectorZone {
            get {
                return this.backDetectorZoneField;
            }
            set {
                this.backDetectorZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint ThirdDetectorZone {
            get {
                return this.thirdDetectorZoneField;
            }
            set {
                this.thirdDetectorZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve1 {
            get {
                return this.valve1Field;
            }
            set {
                this.valve1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve2 {
            get {
                return this.valve2Field;
            }
            set {
                this.valve2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve3 {
            get {
                return this.valve3Field;
            }
            set {
                this.valve3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve4 {
            get {
                return this.valve4Field;
            }
            set {
                this.valve4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve5 {
            get {
                return this.valve5Field;
            }
            set {
                this.valve5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve6 {
            get {
                return this.valve6Field;
            }
            set {
                this.valve6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve7 {
            get {
                return this.valve7Field;
            }
            set {
                this.valve7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveType Valve8 {
            get {
                return this.valve8Field;
            }
            set {
                this.valve8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_ConfigurationFrontInlet FrontInlet {
            get {
                return this.frontInletField;
            }
            set {
                this.frontInletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_ConfigurationBackInlet BackInlet {
            get {
                return this.backInletField;
            }
            set {
                this.backInletField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo FrontDetector {
            get {
                return this.frontDetectorField;
            }
            set {
                this.frontDetectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo BackDetector {
            get {
                return this.backDetectorField;
            }
            set {
                this.backDetectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo ThirdDetector {
            get {
                return this.thirdDetectorField;
            }
            set {
                this.thirdDetectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo FourthDetector {
            get {
                return this.fourthDetectorField;
            }
            set {
                this.fourthDetectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo FrontDetectorEPC {
            get {
                return this.frontDetectorEPCField;
            }
            set {
                this.frontDetectorEPCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo BackDetectorEPC {
            get {
                return this.backDetectorEPCField;
            }
            set {
                this.backDetectorEPCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo ThirdDetectorEPC {
            get {
                return this.thirdDetectorEPCField;
            }
            set {
                this.thirdDetectorEPCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_ConfigurationALS ALS {
            get {
                return this.aLSField;
            }
            set {
                this.aLSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CryoTypeID CryoType {
            get {
                return this.cryoTypeField;
            }
            set {
                this.cryoTypeField = value;
            }
        }
    }
}
