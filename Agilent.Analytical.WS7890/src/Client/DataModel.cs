// Method, configuration, status and metadata types of the GC web service's XML data model.
namespace Agilent.Analytical.WS7890.Client {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class Method {
        /// <summary>
        /// Written as an unqualified GC child element, so it carries no namespace even though the
        /// Method type itself is declared in the GC7890 namespace. A null value writes no element,
        /// and reading a document without one leaves the property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MethodGC GC { get; set; }
        /// <summary>
        /// Handled the same way as GC. The two children are independent of each other, so a Method
        /// may carry either one, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSControl ALS { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MethodGCCryoFocus : ReadinessControl {
        /// <summary>
        /// Serialized as an attribute holding the OnOffState member's XML name. Attribute text that
        /// matches no enum member makes the XmlSerializer throw while reading; it does not fall
        /// back to a default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State { get; set; }
        /// <summary>
        /// A double attribute in XmlConvert's invariant format, so it always uses a decimal point
        /// and never a comma. A missing attribute reads back as 0, which cannot be told apart from
        /// an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MethodGCAuxPressure : ReadinessControl {
        /// <summary>
        /// Integer attribute that ties these settings to one aux pressure position. Value-type
        /// attributes without a Specified flag are always written, so 0 goes out if the caller
        /// never sets it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        /// <summary>
        /// A nested RampControl element rather than an attribute, so a null value drops the whole
        /// Pressure element from the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pressure { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class CryoControl {
        /// <summary>
        /// Every CryoControl attribute without a Specified partner is always written. A caller that
        /// changes one cryo setting therefore still sends all of the others, each with its current
        /// value or its default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState UseCryo { get; set; }
        /// <summary>
        /// Double attribute that reads back as 0 when it is missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double UseTemp { get; set; }
        /// <summary>
        /// Written even while TimeoutDetection is off, because nothing in this class links the two
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Timeout { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState TimeoutDetection { get; set; }
        /// <summary>
        /// Like every OnOffState attribute here, this is written by enum name on each serialization
        /// whether or not the caller has touched it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState FaultDetection { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState QuickCool { get; set; }
        /// <summary>
        /// Emitted only while ColdTrapTempSpecified is true. The XmlSerializer pairs a property
        /// with a public bool that has the same name plus "Specified" and consults that bool before
        /// writing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ColdTrapTemp { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Reading sets it to true when
        /// ColdTrapTemp is present and leaves it false otherwise, so assigning ColdTrapTemp without
        /// raising this flag sends nothing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColdTrapTempSpecified { get; set; }
        /// <summary>
        /// Optional in the same way, under the control of HoldTimeSpecified. For example, HoldTime
        /// = 2.5 with the flag false writes no HoldTime attribute, while with the flag true it
        /// writes HoldTime="2.5".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HoldTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoldTimeSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class InletGasSaverControl {
        /// <summary>
        /// Gas saver switch. Flow and Time have no Specified flags, so they are serialized whatever
        /// this state is.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Flow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Time { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class InletMethodSetpointsOperation {
        /// <summary>
        /// Selects the inlet mode. Every other attribute of this class is written in every mode, so
        /// a value that a mode does not use still travels with it, as 0 if it was never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InletMethodSetpointsOperationMode Mode { get; set; }
        /// <summary>
        /// SplitRatio and SplitFlow are independent doubles, and nothing in this class derives one
        /// from the other or keeps them consistent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SplitRatio { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SplitFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PurgeFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PurgeTime { get; set; }
        /// <summary>
        /// The pulse pair is a plain double attribute like the rest, so it is present in the XML
        /// even when Mode selects no pulse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PulsePressure { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PulseTime { get; set; }
        /// <summary>
        /// The vent flow, pressure and time values are three separate always-written doubles.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double VentFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double VentPressure { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double VentTime { get; set; }
        /// <summary>
        /// The property name becomes the attribute name unchanged, because no AttributeName is
        /// given. Renaming the property would therefore change the wire format.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double VIInjectTime { get; set; }
    }

    // Setpoints an inlet applies after the run.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class InletMethodSetpointsPostRun {
        /// <summary>
        /// Both post-run attributes are written whenever the PostRun element itself is present.
        /// That element is left out only when the reference is null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Pressure { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TotalFlow { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DetectorMethod : ReadinessControl {
        /// <summary>
        /// Integer attribute that ties these setpoints to one detector position.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        /// <summary>
        /// A null Setpoints writes no child element. A DetectorMethod read without one keeps the
        /// property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetectorMethodSetpoints Setpoints { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DetectorMethodSetpoints {
        /// <summary>
        /// Uses its own DetectorMethodSetpointsState enum rather than OnOffState, so its allowed
        /// text values are those defined by that enum.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DetectorMethodSetpointsState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
        /// <summary>
        /// Second temperature attribute. It has no Specified flag, so it is written for every
        /// detector, as 0 when it is unused.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature2 { get; set; }
        /// <summary>
        /// Each OnOffState switch in this class (heater, electronics, flame and the three gases) is
        /// serialized on its own, and none of them is set or cleared by another.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Heater { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Electronics { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Flame { get; set; }
        /// <summary>
        /// Each gas has an OnOffState switch and a separate flow double. The flow is still
        /// serialized while its switch is off, so a stored flow value survives a round trip through
        /// the off state.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Fuel { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FuelFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Utility { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double UtilityFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Makeup { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MakeupFlow { get; set; }
        /// <summary>
        /// Bool attribute written as "true" or "false". Unlike ConstantTotalFuel, it is always
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConstantTotalFlow { get; set; }
        /// <summary>
        /// Written only while ConstantTotalFuelSpecified is true. Otherwise the attribute is left
        /// out entirely rather than sent as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConstantTotalFuel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstantTotalFuelSpecified { get; set; }
        /// <summary>
        /// Optional integer attribute that is controlled by ColComp1Specified. Leaving that flag
        /// false omits the attribute instead of sending 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ColComp1 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColComp1Specified { get; set; }
        /// <summary>
        /// Optional in the same way as ColComp1, through its own ColComp2Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ColComp2 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColComp2Specified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ColumnMethod : ReadinessControl {
        /// <summary>
        /// Integer attribute that ties this column method to one column position.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnMethodSetpoints Setpoints { get; set; }
        /// <summary>
        /// Stays null for a column without LTM settings. In that case no LTM element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnMethodLTM LTM { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ColumnMethodSetpoints {
        /// <summary>
        /// Pressure and Flow are separate ramp elements that may both be present. This class does
        /// not clear one when the other is set, and it does not check either against FlowMode.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pressure { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Flow { get; set; }
        /// <summary>
        /// Always-written enum attribute, serialized by member name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ColumnFlowModeEnum FlowMode { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ColumnMethodLTM {
        /// <summary>
        /// The LTM temperature ramp is a nested element, while its equilibration time is a plain
        /// attribute on the same LTM element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double EquilibrationTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class OvenMethod : ReadinessControl {
        /// <summary>
        /// Holds the oven ramp and, through inheritance, the oven's cryo attributes. A null value
        /// omits them all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OvenMethodSetpoints Setpoints { get; set; }
        /// <summary>
        /// The spelling "Overide" is also the XML attribute name, because the serializer takes the
        /// name from the property. Correcting the spelling would change the wire name unless an
        /// explicit AttributeName were added.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OverideColumnMaxTemp { get; set; }
        /// <summary>
        /// XmlIgnore flag that gates OverideColumnMaxTemp. The override attribute is written only
        /// while this flag is true, and reading sets it to true when the attribute is found.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverideColumnMaxTempSpecified { get; set; }
    }

    // The oven's cryo settings are those of CryoControl.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class OvenMethodSetpoints : CryoControl {
        /// <summary>
        /// Written as a child element, while the inherited CryoControl settings land as attributes
        /// on the same Setpoints element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
        /// <summary>
        /// Always-written double attribute that sits beside the inherited cryo attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double EquilibrationTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class AuxThermalZoneMethod : ReadinessControl {
        /// <summary>
        /// Integer attribute that ties this aux zone to one position.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        /// <summary>
        /// Temperature ramp written as a nested element. A null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
        /// <summary>
        /// The aux zone keeps its cryo settings in a separate CryoSetpoints child element, whereas
        /// OvenMethodSetpoints inherits them as attributes. The same CryoControl type therefore
        /// appears in two XML shapes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CryoControl CryoSetpoints { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ValveMethod {
        /// <summary>
        /// Integer attribute that ties this valve method to one valve position.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ValveState State { get; set; }
        /// <summary>
        /// InitialState takes OnOffState names while State takes ValveState names. Both are written
        /// every time.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState InitialState { get; set; }
        /// <summary>
        /// The gas sampling and multiposition child elements are independent references, so both,
        /// one or neither may be present. A null value writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValveMethodGasSamplingValve GasSamplingValve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MultipositionValveControl MultipositionValve { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ValveMethodGasSamplingValve {
        /// <summary>
        /// Load and inject times are two always-written doubles. Nothing in this class orders or
        /// compares them.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double LoadTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InjectTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ValveBoxMethod : ReadinessControl {
        /// <summary>
        /// Valve box temperature and heater state are both plain attributes that are always
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState HeaterState { get; set; }
        /// <summary>
        /// XmlIgnore keeps this flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeterminesReadinessSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GCxGCValveMethod {
        /// <summary>
        /// The four GCxGC settings are all plain attributes, so each one is always written. The
        /// three times go out as 0 when they are unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ModulationTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SampleTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double DelayTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState ValveIdleState { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class PCMModuleControlChannelB : ReadinessControl {
        /// <summary>
        /// Channel B reuses the PCMModuleControlChannelASetpoints type, so the setpoints of both
        /// channels share one XML shape.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleControlChannelASetpoints Setpoints { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class VariableConfiguration {
        /// <summary>
        /// XmlElement on an array writes one Column element per item as direct children of this
        /// element, with no wrapper. The items keep their array order, and a null array writes
        /// none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ColumnInfo[] Column { get; set; }
        /// <summary>
        /// Each array in this class follows the same unwrapped, repeated-element pattern as Column.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationValve[] Valve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationDetector[] Detector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_InletInfo[] Inlet { get; set; }
        /// <summary>
        /// APC entries are APCInfoType items, repeated directly under the configuration element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public APCInfoType[] APC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMModuleInfo[] PCM { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationAuxHeater[] AuxHeater { get; set; }
        /// <summary>
        /// A single optional element, unlike the arrays above it. A null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationOven Oven { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationMSS MSS { get; set; }
        /// <summary>
        /// ALS configuration as a single element of type ALSVariableInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSVariableInfo ALS { get; set; }
        /// <summary>
        /// Enum attribute on the configuration element itself. It has no Specified partner, so it
        /// is written on every serialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PressureUnitsEnum PressureUnits { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class PCMModuleInfo {
        /// <summary>
        /// Both channels use APCChannelInfo. Either one may be null, and it is then left out of the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public APCChannelInfo ChannelA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public APCChannelInfo ChannelB { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class VariableConfigurationAuxHeater {
        /// <summary>
        /// The XML attribute is named Type, although its values come from the PositionID enum.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PositionID Type { get; set; }
        /// <summary>
        /// String attribute. A null value omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CryoTypeID CryoType { get; set; }
        /// <summary>
        /// Written only while MaxRateSpecified is true. Reading sets the flag to true when MaxRate
        /// is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaxRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRateSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class VariableConfigurationOven {
        /// <summary>
        /// Enum attribute that is written by member name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ACVoltageID Voltage { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaximumTemperature { get; set; }
        /// <summary>
        /// Bool attribute without a Specified flag. A missing attribute reads back as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SlowFan { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class VariableConfigurationMSS {
        /// <summary>
        /// Carrier gas written as the GasID member name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public GasID CarrierGasType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GC_InletInfo {
        /// <summary>
        /// The position, gas and cryo type of an inlet are all always-written attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public GasID Gas { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CryoTypeID CryoType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GC_ConfigurationFixedCryoFocus {
        /// <summary>
        /// Always written as "true" or "false". A missing attribute reads back as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GC_ConfigurationFixedValve {
        /// <summary>
        /// Integer attribute that pairs this valve's position with its ValveType.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ValveType Type { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GC_ConfigurationFixedValveBox {
        /// <summary>
        /// Same always-written presence flag as the cryo focus entry.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
    }

    // GetStatus/SubscribeToStatus reply: actual values per module and the run state.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class Status {
        /// <summary>
        /// Run state written as the RunStateEnum member name. Ready and RunTime are separate
        /// attributes, and nothing here derives one from another.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RunStateEnum Run { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Ready { get; set; }
        /// <summary>
        /// Double attribute that reads back as 0 when it is missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double RunTime { get; set; }
        /// <summary>
        /// One unwrapped Inlet element per array entry. The position of an entry in the array is
        /// the only thing that links it to an inlet here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusInlet[] Inlet { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusDetector[] Detector { get; set; }
        /// <summary>
        /// An array of plain doubles, each written as its own ColumnFlow element with the number as
        /// element text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double[] ColumnFlow { get; set; }
        /// <summary>
        /// Thermal aux readings repeat as ThermalAux elements and use the same StatusThermal shape
        /// as Oven and ValveBox.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal[] ThermalAux { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusLTM[] LTM { get; set; }
        /// <summary>
        /// Single StatusThermal elements. A null Oven or ValveBox is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal Oven { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal ValveBox { get; set; }
        /// <summary>
        /// A single optional element that carries the two QQQ flow readings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusQQQ QQQ { get; set; }
        /// <summary>
        /// Written only while MPVPositionSpecified is true. A reply without it therefore reads back
        /// with the flag false rather than with a meaningful position of 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MPVPosition { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MPVPositionSpecified { get; set; }
        /// <summary>
        /// Events repeat as unwrapped Events elements, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EventUnion[] Events { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class StatusInlet {
        /// <summary>
        /// Both children are optional references. A status entry may carry EPC readings, thermal
        /// readings, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EPCInletStatus EPC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal Thermal { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class EPCInletStatus {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PressureActual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowActual { get; set; }
        /// <summary>
        /// The underscore is part of the XML attribute name, because the name comes straight from
        /// the property.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SP_Actual { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class StatusDetector {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EPCDetectorStatus EPC { get; set; }
        /// <summary>
        /// A plain double attribute placed beside the EPC and Thermal child elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Output { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal Thermal { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class EPCDetectorStatus {
        /// <summary>
        /// The three detector gas readings are always-written doubles. Their underscores carry into
        /// the attribute names.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Fuel_Actual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Utility_Actual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Makeup_Actual { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class StatusThermal {
        /// <summary>
        /// Always-written reading. It comes back as 0 when the attribute is missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Actual { get; set; }
        /// <summary>
        /// Optional second reading. It is written only while Actual2Specified is true, and reading
        /// sets that flag to true when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Actual2 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Actual2Specified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class StatusLTM {
        /// <summary>
        /// Single double attribute for one LTM column's temperature.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class StatusQQQ {
        /// <summary>
        /// Two separate flow readings, each an always-written double.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowHe { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowN2Ar { get; set; }
    }

    // One entry of the device's event log; TimeStamp orders the ring of events.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class EventUnion {
        /// <summary>
        /// Unsigned 32-bit attribute. Text that is negative or above 4294967295 fails to parse
        /// while reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint TimeStamp { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EventType Type { get; set; }
        /// <summary>
        /// String attribute. A null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Message { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SignalSourceInfo {
        /// <summary>
        /// P0 to P2 are written as the names of their enum members, and P3 as a plain integer. All
        /// four are attributes named exactly P0 to P3.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalSourceModuleID P0 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalSourceSubSystemID P1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalSourceSignalID P2 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int P3 { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DetectorMetadataType {
        /// <summary>
        /// Temperatures uses MetadataTemperatureElementType, while the three flows use
        /// MetadataElementType. Each one is a separate optional child element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataTemperatureElementType Temperatures { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType FuelFlow { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType UtilityFlow { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType MakeupFlow { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataAUX_EPC {
        /// <summary>
        /// Single optional element whose name is Pressures.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType Pressures { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataColumn {
        /// <summary>
        /// Flows, FlowRamps, Pressures and PressureRamps are four independent elements that share
        /// the MetadataElementType shape.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType Flows { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType FlowRamps { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType Pressures { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType PressureRamps { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataDetectorAIB {
        /// <summary>
        /// Same temperature metadata shape as the detector's Temperatures element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataTemperatureElementType Temperatures { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataLengths {
        /// <summary>
        /// Single optional element named Column.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType Column { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataThermalAuxZones {
        /// <summary>
        /// ValveBox uses the plain element type, whereas Temperatures uses the temperature-specific
        /// one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataTemperatureElementType Temperatures { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType ValveBox { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataTimes {
        /// <summary>
        /// Always-written double attribute that reads back as 0 when it is missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaxRunTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class MetadataValves {
        /// <summary>
        /// Single optional element of type MetadataElementType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MetadataElementType LoopVolume { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DeviceEEPROMTypeEEPROMValue {
        /// <summary>
        /// Address and Value are both plain int attributes, and neither has range checks in this
        /// class.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Address { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class CalibrationInfo {
        /// <summary>
        /// Integer attribute that names the column this calibration entry belongs to.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ColumnNumber { get; set; }
        /// <summary>
        /// DateTime attribute written in xs:dateTime text form. It has no Specified flag, so
        /// DateTime.MinValue goes out when it is never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime TimeStamp { get; set; }
        /// <summary>
        /// Written only while NewLengthSpecified is true. A calibration entry can therefore carry a
        /// new diameter without a length.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double NewLength { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewLengthSpecified { get; set; }
        /// <summary>
        /// Optional in the same way as NewLength, through NewDiameterSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double NewDiameter { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewDiameterSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class EMF {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        /// <summary>
        /// Value is a string, so any numeric meaning it has is left to whoever reads the pair.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ColumnBarcodeData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ColumnId { get; set; }
        /// <summary>
        /// StatusCode is a plain int attribute, and this class does not interpret it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StatusCode { get; set; }
        /// <summary>
        /// The full column definition is a nested GC_ColumnInfo element. A null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ColumnInfo ColumnDefinition { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class LinerBarcodeData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        /// <summary>
        /// The element name is LinerInfo, the same as its type, because it comes from the property
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LinerInfo LinerInfo { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class LinerInfo {
        /// <summary>
        /// Text attributes describing the liner. Any one that is null is left out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LotNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturer { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PartNumber { get; set; }
        /// <summary>
        /// UserDatabaseID and Volume are value types without Specified flags, so they are always
        /// written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserDatabaseID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Volume { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SyringeBarcodeData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        /// <summary>
        /// Nested SyringeInfo element. A null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SyringeInfo SyringeInfo { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SyringeInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LotNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturer { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PartNumber { get; set; }
        /// <summary>
        /// NeedlePartNumber is the one text attribute that SyringeInfo has and LinerInfo lacks.
        /// Otherwise the two share their descriptive attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NeedlePartNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserDatabaseID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Volume { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class AuditTrailEntryType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        /// <summary>
        /// Old and new values travel as text whatever their original type, so a reader has to parse
        /// them itself.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OldValue { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NewValue { get; set; }
    }

    public partial class InletMethodSetpoints {
        /// <summary>
        /// Nested PostRun element. A null value writes no post-run setpoints at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InletMethodSetpointsPostRun PostRun { get; set; }
    }

    // Counters the method enables (what each counter is: GCConnectionConfiguration.Counter).
    public partial class MethodGC {
        /// <summary>
        /// Each entry becomes its own unwrapped Counter element, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CounterEnable[] Counter { get; set; }
    }

    // Settings of a low thermal mass (LTM) column; a column is an LTM column when GC_ColumnInfo.LTM is set.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GC_ColumnInfoLTM {
        /// <summary>
        /// Written only while MaxTempOverrideSpecified is true. Reading sets that flag to true when
        /// the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaxTempOverride { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxTempOverrideSpecified { get; set; }
    }

}
