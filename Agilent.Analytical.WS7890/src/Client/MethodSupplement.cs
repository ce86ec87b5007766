using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MethodSupplement {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalSourceInfo[] signal;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool[] signalIsSaved;

        /// <summary>
        ///The default data acquisition first preference is External Events, then Run Table, then START.
        ///If no external events are selectable (as with a pure E7900), then the preference is ignored and
        ///an appropriate default start is activated.  Only actually used if External Events and
        ///Run Table are both available.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int firstSamplePreferences;

        /// <summary>
        ///True for the presence ALS-170 or other tray mechanism.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool enableAlsTray;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OverlappedInjectionMode overlappedInjectionMode;
        /// <summary>
        /// XmlSerializer writes enum members by name, so renaming a member changes the XML value
        /// sent to the service.
        /// </summary>
        public enum OverlappedInjectionMode {
            noOverlap,
            immediateOverlap,
            delayedOverlap
        }

        /// <summary>
        ///Delay in minutes to hold before enabling the next injection
        /// when some sort of batching or overlapping is in use.</summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double overlappedInjectionDelay;
        
        /// <summary>
        /// Left null by default. XmlSerializer then omits this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InjectorID;

        /// <summary>
        /// Per signal, the events (such as a signal delay) at given data points; null until set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalEventList[] signalTimeEvents;

        /// <summary>
        /// Per signal, the zero offset sent with SubscribeToData; null until set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SubscribeToDataRequestZeroInfo[] signalZero;
	
        /// <summary>
        /// Each call returns a new instance, so callers can change the result without affecting
        /// other records.
        /// </summary>
        public static SignalSourceInfo MakeDefaultSignal() {
            SignalSourceInfo sourceInfo = new SignalSourceInfo();
            sourceInfo.P0 = SignalSourceModuleID.TEST_PLOT;
            sourceInfo.P1 = SignalSourceSubSystemID.DATA_CHANNEL;
            sourceInfo.P2 = SignalSourceSignalID.UNKNOWN;
            sourceInfo.P3 = 50;
            return sourceInfo;
        }// MakeDefaultSignal()

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It runs before the XML is
        /// read, so values absent from the incoming XML keep the defaults set here.
        /// </summary>
        public MethodSupplement() {
            // The constructor gives each of these two arrays one entry, pairing the default signal
            // with a saved flag of true.
            this.signal = new SignalSourceInfo[1] { MakeDefaultSignal() };
            this.signalIsSaved = new bool[1] {true};
            this.firstSamplePreferences = 2;
            this.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.noOverlap;
            this.enableAlsTray = false;
        }
    }
}
