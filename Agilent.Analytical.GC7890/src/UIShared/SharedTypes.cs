using System;
using System.Collections.Generic;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Carrier gases known to the flow calculations.
    /// </summary>
    public enum GasType { Unknown, Air, Helium, Hydrogen, Nitrogen, Argon, CO2, Methane }

    /// <summary>
    /// Lower and upper limit of a value, in raw units.
    /// </summary>
    public class ValueRange
    {
        public ValueRange() { }
        public ValueRange(double minimum, double maximum) { Minimum = minimum; Maximum = maximum; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
    }

    /// <summary>
    /// One operating point of a column: pressures (gauge, dyn/cm²), temperature (°C), flow
    /// (mL/min), velocity (cm/s) and holdup time (min) at run time <c>time</c>.
    /// </summary>
    public class Pneumatics
    {
        public double time;
        public double Pin;
        public double Pout;
        public double Temperature;
        public double Flow;
        public double Velocity;
        public double Holdup;
        public GasType gas;
        public bool Valid;
    }

    /// <summary>
    /// A setpoint program in raw units: an initial value and hold, ramps to further values, and
    /// the value held after the run.
    /// </summary>
    public class RampProgram
    {
        public class Step
        {
            public double Rate;
            public double Value;
            public double Hold;
        }

        public double InitialValue { get; set; }
        public double InitialTime { get; set; }
        public double PostRunValue { get; set; }
        public List<Step> Ramps = new List<Step>();
    }

    /// <summary>
    /// A page whose ramps RampGraph draws.
    /// </summary>
    public interface IGraphClient
    {
        string DisplayName { get; }
        void RegraphRequest();
        bool IsSticky { get; }
    }

    /// <summary>
    /// A control that shows its own values through a QuantityProvider.
    /// </summary>
    public interface IQuantityProvidee
    {
        string NumericFormat { set; }
        void Specialize(QuantityProvider qtyProvider, QPInfo info);
    }

    public delegate void SetpointOnOffEvent(object sender, EventArgs e);

    public enum SetpointLabelLocation { Left, Top }
}

namespace Agilent.Analytical.UIShared.Interfaces
{
    /// <summary>
    /// Opens a help topic.
    /// </summary>
    public interface IHelpProvider
    {
        void ShowHelpTopic(string helpTopic);
    }
}
