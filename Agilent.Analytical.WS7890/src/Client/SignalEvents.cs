using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client {
    /// <summary>
    /// Event that can be timed on a signal of the method supplement.
    /// </summary>
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum SignalEvents {
        None,
        SignalDelay
    }

    /// <summary>
    /// One timed signal event: the data point it happens at and the event.
    /// </summary>
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"), Serializable]
    public class SignalTimeTableRow {
        [XmlAttribute]
        public int Time;
        [XmlAttribute]
        public SignalEvents Event;
    }

    /// <summary>
    /// The timed events of one signal, at most MaxEvents of them.
    /// </summary>
    [XmlType(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/"), Serializable]
    public class SignalEventList {
        public const int MaxEvents = 15;

        [XmlElement("Event", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<SignalTimeTableRow> Events = new List<SignalTimeTableRow>();

        /// <summary>
        /// Adds an event at a data point; throws IndexOutOfRangeException when the list is full.
        /// </summary>
        public void AddEvent(int dataPoint, SignalEvents signalEvent) {
            if (Events.Count >= MaxEvents)
                throw new IndexOutOfRangeException();
            Events.Add(new SignalTimeTableRow { Time = dataPoint, Event = signalEvent });
        }
    }

    /// <summary>
    /// What a column flow mode controls (flow or pressure) and whether it is a ramp.
    /// </summary>
    public static class ColumnFlowModeExtensions {
        public static bool IsFlowControl(this ColumnFlowModeEnum mode) {
            switch (mode) {
                case ColumnFlowModeEnum.FlowConstant:
                case ColumnFlowModeEnum.FlowRampLinear:
                case ColumnFlowModeEnum.ConstantFlow:
                case ColumnFlowModeEnum.ConstantFlowWithLowPressureLimit:
                case ColumnFlowModeEnum.flow:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsRampedControl(this ColumnFlowModeEnum mode) {
            return mode == ColumnFlowModeEnum.PressureRampLinear || mode == ColumnFlowModeEnum.FlowRampLinear;
        }
    }
}
