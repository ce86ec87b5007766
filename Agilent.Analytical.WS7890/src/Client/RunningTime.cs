using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlInclude(typeof(GetClockResponse)), Serializable, XmlType(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"),DesignerCategory("code"), DebuggerStepThrough()]
    public class RunningTime
    {
        [XmlIgnore]
        public double TotalSeconds
        {

            get
            {
                return this.TotalMicroseconds / 1000000.0;
            }
            set
            {
                try
                {
                    this.TotalMicroseconds = (long)(1000000.0 * value);
                }
                catch
                {
                    this.TotalMicroseconds = long.MaxValue;
                }
            }
        }

        [XmlIgnore]
        public double TotalMinutes
        {
            get
            {
                return this.TotalSeconds / 60.0;
            }
            set
            {
                this.TotalSeconds = value * 60.0;
            }
        }

        [XmlIgnore]
        public long TotalMicroseconds
        {
            get
            {
                return this.microSecondsField + ((long)1000000) * ((long)(this.secondsField));
            }
            set
            {
                try
                {
                    this.Seconds = (uint)(value / ((long)1000000));
                    this.MicroSeconds = (uint)(value % ((long)1000000));
                }
                catch
                {
                    this.secondsField = uint.MaxValue;
                    this.microSecondsField = uint.MaxValue;
                }
            }
        }

        [XmlAttribute()]
        public uint Seconds
        {
            get
            {
                return this.secondsField;
            }
            set
            {
                this.secondsField = value;
            }
        }

        [XmlAttribute()]
        public uint MicroSeconds
        {
            get
            {
                return this.microSecondsField;
            }
            set
            {
                this.microSecondsField = value;
            }
        }

        private uint secondsField;
        private uint microSecondsField;
    }
}
