using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.WSMetadata
{
    /// <summary>
    /// The instrument's limits (metadata) for the editors. The driver sets Current from the
    /// instrument's GetMetadata reply when it connects; until then an empty Metadata is used.
    /// </summary>
    public static class Supplier
    {
        private static Metadata s_current = new Metadata();

        public static Metadata Current
        {
            get { return s_current; }
            set { s_current = value ?? new Metadata(); }
        }
    }
}

/// <summary>
/// Limits of options the instrument's metadata does not describe, in raw units (°C, °C/min,
/// min, mL/min, dyn/cm²; seconds where Units says so).
/// </summary>
namespace Agilent.Analytical.GC7890.WSMetadata.Extensions
{
    public static class AIB
    {
        public static class Temperatures { public const double Minimum = 0; public const double Maximum = 400; }
    }

    public static class FPD_Plus
    {
        public static class Temperatures { public const double Minimum = 0; public const double Maximum = 400; }
        public static class EmisionBlockTemps { public const double Minimum = 0; public const double Maximum = 165; }
    }

    public static class GCxGC
    {
        public static class DelayTime { public const double Minimum = 0; public const double Maximum = 999.99; }
        public static class ModulationPeriod
        {
            public const double Minimum = 0.1;
            public const double Maximum = 15;
            public static string Units { get { return u18N.second; } }
        }
        public static class SampleTime
        {
            public const double Minimum = 0.02;
            public const double Maximum = 2;
            public static string Units { get { return u18N.second; } }
        }
    }

    public static class LTM
    {
        public static class HeatingRate { public const double Minimum = 0; public const double Maximum = 1800; }
        public static class IsoOven { public const double Minimum = 0; public const double Maximum = 400; }
        public static class MSDXferLine { public const double Minimum = 0; public const double Maximum = 350; }
    }

    public static class ColumnOutlet
    {
        /// <summary>from vacuum (-1 atm gauge) to 100 psi</summary>
        public static class Pressure { public const double Minimum = -1013250.0; public const double Maximum = 6894757.2931684; }
    }
}

namespace Agilent.Analytical.GC7890.WSMetadata.Extensions.Oven
{
    public static class Cryo
    {
        public static class Used { public const double Minimum = -80; public const double Maximum = 75; }
        public static class Timeout { public const double Minimum = 5; public const double Maximum = 120; }
    }
}

namespace Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet
{
    public static class Cryo
    {
        public static class Used { public const double Minimum = -160; public const double Maximum = 200; }
        public static class Timeout { public const double Minimum = 5; public const double Maximum = 120; }
    }

    public static class GasSaverFlow { public const double Minimum = 15; public const double Maximum = 1000; }

    public static class PTV2
    {
        public static class Temperatures
        {
            public const double Minimum = 0;
            public const double Maximum = 450;
            public const double MinimumCO2Cryo = -60;
            public const double MinimumN2Cryo = -160;
        }
    }
}
