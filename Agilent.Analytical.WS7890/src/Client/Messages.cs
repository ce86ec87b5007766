// Request and reply types of the GCDevice operations (XML data model of the GC web service).
namespace Agilent.Analytical.WS7890.Client {

    // SOAP header sent with every call but GetConnectionContext: who is calling. The device grants
    // its ownership lease to this Name/Address and checks it on commands that change the instrument;
    // Address is also the URL that the Subscribe* operations send notifications to.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class RequestHeader : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// Name is written as an attribute of the header element, and XmlSerializer omits it when
        /// it is null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        /// <summary>
        /// Address is also an attribute and is also omitted when null. Nothing in this type checks
        /// what form the string takes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Address { get; set; }
    }

    // Lease length asked for or granted, in seconds.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class LeaseTerms {
        /// <summary>
        /// Duration holds 0 unless set. Any xs:long value, negatives included, deserializes with no
        /// range check here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Duration { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class LicenseRequest {
        /// <summary>
        /// These three attributes have the same names as RequestHeader's Name and Address and
        /// LeaseTerms' Duration. Nothing copies values between these types, so each must be filled
        /// on its own.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Address { get; set; }
        /// <summary>
        /// Duration is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Duration { get; set; }
    }

    // Takes over a lease held by another client: Challenge repeats the token of the refused request.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ChallengeLicenseRequest {
        /// <summary>
        /// The first three attributes are the same as LicenseRequest's, but the two classes are not
        /// related by inheritance, so one cannot be passed where the other is expected.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Duration { get; set; }
        /// <summary>
        /// A null Challenge is left out of the XML altogether, whereas an empty string is written
        /// as Challenge="".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Challenge { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class RequestLicenseResponse {
        /// <summary>
        /// Granted is false unless set. XmlSerializer writes true or false and also accepts 1 and 0
        /// when reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Granted { get; set; }
        /// <summary>
        /// Challenge is a plain string attribute; if it is absent from the reply, the property
        /// stays null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Challenge { get; set; }
        /// <summary>
        /// Because Form is Unqualified, Owner is a child element with no namespace, even though the
        /// enclosing type is in the GC7890 namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Owner Owner { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class InstrumentID {
        /// <summary>
        /// All four attributes are strings kept exactly as received, so FirmwareRevision compares
        /// as text. Any attribute absent from the XML reads as null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirmwareRevision { get; set; }
    }

    // The device clock; the base RunningTime carries the time since the device started.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GetClockResponse : RunningTime {
        /// <summary>
        /// XmlSerializer writes a DateTime as xs:dateTime according to its Kind: a Utc value ends
        /// in Z, a Local value carries the machine's offset and an Unspecified value has neither.
        /// Clock sits on the same element as the attributes inherited from RunningTime.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Clock { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GetConnectionContextRequest {
        /// <summary>
        /// Name is this request's only input, and a null Name omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class RebootRequest {
        /// <summary>
        /// Delay is a plain int that is 0 unless set; the type does not state its unit.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Delay { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ContinueInjectionRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class StartRequest {
        /// <summary>
        /// Injection is false unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Injection { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SubscribeToDataRequest {
        /// <summary>
        /// Each array item becomes its own Signal element, repeated with no wrapper element; a null
        /// array writes no Signal elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalSourceInfo[] Signal { get; set; }
        /// <summary>
        /// Each item becomes a repeated Zero element carrying an int Signal and a double Value as
        /// attributes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SubscribeToDataRequestZeroInfo[] Zero { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SubscribeToDataRequestZeroInfo {
        /// <summary>
        /// Signal here is an int, not the SignalSourceInfo shape used by the request's Signal
        /// elements; nothing in these types ties the two together.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Signal { get; set; }
        /// <summary>
        /// XmlSerializer writes a double in round-trip form and writes NaN and the infinities as
        /// NaN, INF and -INF.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DataNotification {
        /// <summary>
        /// Signal is an int attribute, like SubscribeToDataRequestZeroInfo.Signal.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Signal { get; set; }
        /// <summary>
        /// TimeStamp is an xs:unsignedInt ranging from 0 to 4294967295, so a negative number in the
        /// XML fails to parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint TimeStamp { get; set; }
        /// <summary>
        /// Values produces one sibling Values element per array item, in array order; a
        /// notification of three values carries three Values elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double[] Values { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DataSample {
        /// <summary>
        /// Both attributes are strings, so a numeric reading arrives as text and the caller has to
        /// parse it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ConnectDeviceRequest {
        /// <summary>
        /// Device and Channel are plain ints with no range check here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Device { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Channel { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ReleaseDeviceChannelRequest {
        /// <summary>
        /// ReleaseDeviceChannelRequest has the same two attributes as ConnectDeviceRequest, but the
        /// two are unrelated types.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Device { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Channel { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SetLEDRequest {
        /// <summary>
        /// LED is a plain int that is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LED { get; set; }
        /// <summary>
        /// State is Off (0) while unset. OnOffState also includes Disable, MAINTAIN and others, and
        /// nothing here restricts State to Off and On.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class UnmountDeviceRequest {
        /// <summary>
        /// Device is the only attribute of this request.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Device { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class UpdateFirmwareRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Device { get; set; }
        /// <summary>
        /// Image is a child element rather than an attribute, so the string is sent as element
        /// content with XML-special characters escaped by the serializer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Image { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class WriteDisplayRequest {
        /// <summary>
        /// Line is a plain int with no range check here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Line { get; set; }
        /// <summary>
        /// A null Text omits the attribute, whereas an empty string writes Text="".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Text { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ReadDisplayResponse {
        /// <summary>
        /// Each line becomes its own Lines element, and array order follows document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Lines { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ZeroInletPressureRequest {
        /// <summary>
        /// Inlet is a plain int that is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Inlet { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ResetCounterRequestCounter {
        /// <summary>
        /// ID is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SetValveStatusRequestValve {
        /// <summary>
        /// ID, State and Position are independent attributes. State is Off and Position is 0 until
        /// set, and nothing here checks that they agree with each other.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ValveState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GetCPFLabelRequest {
        /// <summary>
        /// Position is the only input to this request.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GetCPFLabelResponse {
        /// <summary>
        /// Label is an unqualified child element of type CpfLabel, which carries its own Position
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpfLabel Label { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class SetCPFLabelRequest {
        /// <summary>
        /// This Position and Label.Position are separate values, and nothing in these types keeps
        /// them equal. For example, Position 2 with a Label whose Position is 5 is a valid object.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpfLabel Label { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class CpfLabel {
        /// <summary>
        /// Position is a plain int that is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ColCompEntry {
        /// <summary>
        /// ID and Name are plain attributes; nothing here checks IDs for uniqueness.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class LogRequest {
        /// <summary>
        /// Entries is a plain int with no range check here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Entries { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class GetLogResponse {
        /// <summary>
        /// Each log line is a separate Entry element, and array order follows document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Entry { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class ReadBarcodeRequest {
        /// <summary>
        /// Position is a plain int that is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class CounterStatus {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID { get; set; }
        /// <summary>
        /// Type is either Real or Status, and reads Real while unset. Value is a double in both
        /// cases.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CounterTypeID Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Value { get; set; }
        /// <summary>
        /// Enabled is false unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enabled { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class DeviceInfo {
        /// <summary>
        /// Type is Unknown while unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeID Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class InletStatus : DeviceInfo {
        /// <summary>
        /// InletStatus adds Pressure and Temperature to the Type and Position inherited from
        /// DeviceInfo, so an InletStatus element carries all four as attributes. The type does not
        /// record their units.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Pressure { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class KeyPressedEvent {
        /// <summary>
        /// Key is a plain int that is 0 unless set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Key { get; set; }
        /// <summary>
        /// TimeStamp is a uint, with the same 0 to 4294967295 range as DataNotification.TimeStamp.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint TimeStamp { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public partial class PoPStatus {
        /// <summary>
        /// DeviceStatus can only read and write the string OK.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PoPDeviceStatus DeviceStatus { get; set; }
    }

}
