/*
 * Describes one ALS injector as a flat set of XML attributes. These are identity strings (model,
 * firmware revision, manufacturing ID), five state flags, a turret sample capacity, a stop count
 * and a syringe volume. ALSInfo holds two of these, one for the front position and one for the
 * back. The class checks nothing, so any combination of values, such as Mounted true while Present
 * is false, passes through unchanged.
 */
namespace Agilent.Analytical.WS7890.Client {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class ALSInjectorInfo {

        private string modelField;

        private string firmwareRevField;

        private string manufacturingIDField;

        /// <summary>
        /// The five flags are plain bools with no Specified companions, so each is written on every
        /// serialization even when false. An absent attribute reads back as false, so a reader
        /// cannot tell false from not sent.
        /// </summary>
        private bool presentField;

        private bool mountedField;

        private bool alignedField;

        private bool doorClosedField;

        private bool compatibleWithTrayField;

        /// <summary>
        /// TurretMaxSamples is 0 when the attribute is missing, and no range check is applied here,
        /// so zero or negative values are kept as received.
        /// </summary>
        private int turretMaxSamplesField;

        /// <summary>
        /// NumberOfStops is an enum, so the attribute text must match one of its serialized names.
        /// XmlSerializer throws an InvalidOperationException when it reads any other value.
        /// </summary>
        private NumberOfStops numberOfSampleStopsField;

        /// <summary>
        /// SyringeVolume is written in the invariant XML double format, so 10 becomes "10" and 0.5
        /// becomes "0.5". This class attaches no unit to it.
        /// </summary>
        private double syringeVolumeField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirmwareRev {
            get {
                return this.firmwareRevField;
            }
            set {
                this.firmwareRevField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID {
            get {
                return this.manufacturingIDField;
            }
            set {
                this.manufacturingIDField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present {
            get {
                return this.presentField;
            }
            set {
                this.presentField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Mounted {
            get {
                return this.mountedField;
            }
            set {
                this.mountedField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Aligned {
            get {
                return this.alignedField;
            }
            set {
                this.alignedField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DoorClosed {
            get {
                return this.doorClosedField;
            }
            set {
                this.doorClosedField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CompatibleWithTray {
            get {
                return this.compatibleWithTrayField;
            }
            set {
                this.compatibleWithTrayField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int TurretMaxSamples {
            get {
                return this.turretMaxSamplesField;
            }
            set {
                this.turretMaxSamplesField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public NumberOfStops NumberOfSampleStops {
            get {
                return this.numberOfSampleStopsField;
            }
            set {
                this.numberOfSampleStopsField = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public double SyringeVolume {
            get {
                return this.syringeVolumeField;
            }
            set {
                this.syringeVolumeField = value;
            }
        }
    }
}
