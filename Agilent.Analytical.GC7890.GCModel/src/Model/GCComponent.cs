using System;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// One module of the GC (inlet, detector, oven, heater, valve, …) seen through its part of the
    /// contextual method. Id is the module's position (0 = front, 1 = back, …).
    /// </summary>
    public partial class GCComponent
    {
        protected readonly GasChromatograph m_gc;
        private readonly int m_id;
        private string m_label;

        public GCComponent(GasChromatograph gc, int id)
        {
            m_gc = gc;
            m_id = id;
        }

        public GasChromatograph theGC { get { return m_gc; } }

        public int Id { get { return m_id; } }

        public virtual DeviceTypeID TypeId { get { return DeviceTypeID.Unknown; } }

        /// <summary>
        /// The label the user gave this module on the instrument (channel partner label), if any.
        /// </summary>
        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        public bool HasChannelPartnerLabels { get { return !string.IsNullOrEmpty(m_label); } }

        /// <summary>Name of the module: its label if it has one, else its kind and position.</summary>
        public virtual string Name
        {
            get { return HasChannelPartnerLabels ? m_label : DefaultName; }
        }

        protected virtual string DefaultName { get { return GetType().Name + " " + (m_id + 1); } }

        /// <summary>How many modules of this kind the GC can hold.</summary>
        public virtual int InstallableLimit { get { return 1; } }

        /// <summary>Assembly file of the editor; empty means this assembly.</summary>
        public virtual string EditorAssembly { get { return string.Empty; } }

        /// <summary>Full type name of the editor control.</summary>
        public virtual string EditorControl { get { return string.Empty; } }

        protected static string EditorName(string control)
        {
            return typeof(GCComponent).Namespace + "." + control;
        }

        protected static T At<T>(T[] array, int index) where T : class
        {
            return (array != null && index >= 0 && index < array.Length) ? array[index] : null;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A place a column end connects to: an inlet, detector, aux channel, the atmosphere or a
    /// vacuum. GetPressure is the gauge pressure at that point.
    /// </summary>
    public partial class ConnectionTarget : GCComponent
    {
        public ConnectionTarget(GasChromatograph gc, int id) : base(gc, id) { }

        public virtual double GetPressure(int channel)
        {
            return 0.0;
        }
    }
}
