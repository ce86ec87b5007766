/*
 * Holds the limits the editors check against as one replaceable Metadata tree, plus fixed min/max
 * constants for options that tree lacks. The default tree is assembled from small builders: E for
 * a plain range, T for a temperature range with cryo minimums, and Inlet and Detector for whole
 * sections that differ only in maximum temperature. Current never yields null, because assigning
 * null installs a freshly built default tree. The classes in the Extensions namespaces are plain
 * constant pairs that callers read directly, with no link to Current.
 */
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.WSMetadata
{
    /// <summary>
    /// The instrument's limits (metadata) for the editors. The driver sets Current from the
    /// instrument's GetMetadata reply when it connects; until then default limits are used, in
    /// raw units (°C, °C/min, min, mL/min, dyn/cm²).
    /// </summary>
    public static class Supplier
    {
        /// <summary>
        /// Built when the class is first touched, so Current returns the default tree even if
        /// nothing has assigned it yet.
        /// </summary>
        private static Metadata s_current = DefaultLimits();

        public static Metadata Current
        {
            get { return s_current; }
            // A null assignment builds a new default tree each time, so callers that kept an
            // earlier reference keep their old limits and are unaffected by later assignments.
            set { s_current = value ?? DefaultLimits(); }
        }

        /// <summary>
        /// Dynes per square centimetre in one psi. Pressure limits below are written as psi
        /// multiples, e.g. 150 * Psi ≈ 10,342,136 dyn/cm².
        /// </summary>
        private const double Psi = 68947.572931684;

        /// <summary>
        /// Returns a new element on every call, so no two limits in the tree share an object and
        /// editing one range cannot move another.
        /// </summary>
        private static MetadataElementType E(double minimum, double maximum)
        {
            return new MetadataElementType { Minimum = minimum, Maximum = maximum };
        }

        private static MetadataTemperatureElementType T(double minimum, double maximum)
        {
            // Besides the range, this sets cryo minimums of -40 for CO2 and -80 for N2 and turns
            // on their Specified flags, which XML-serialized proxy types use to mark optional
            // values as present.
            return new MetadataTemperatureElementType { Minimum = minimum, Maximum = maximum,
                MinimumCO2Cryo = -40, MinimumCO2CryoSpecified = true, MinimumN2Cryo = -80, MinimumN2CryoSpecified = true };
        }

        private static InletMetadataType Inlet(double temperatureMaximum)
        {
            // Every inlet kind gets the same flow, ramp, pressure and split-ratio limits; only the
            // temperature maximum passed in differs, e.g. 450 for PTV and COC against 400 for the
            // others.
            return new InletMetadataType { Temperatures = T(0, temperatureMaximum), TemperatureRamps = E(0, 900),
                TotalFlowHeH2 = E(0, 1250), TotalFlowArN2 = E(0, 200), SeptumPurgeFlow = E(0, 30), FlowRamps = E(0, 1000),
                Pressures = E(0, 150 * Psi), PressureRamps = E(0, 150 * Psi), SplitRatio = E(0, 7500) };
        }

        private static DetectorMetadataType Detector(double temperatureMaximum)
        {
            // Detectors likewise differ only in maximum temperature, e.g. 250 for FPD against 450
            // for FID; AIB gets only a temperature range and no flow limits.
            return new DetectorMetadataType { Temperatures = T(0, temperatureMaximum), FuelFlow = E(0, 100),
                UtilityFlow = E(0, 800), MakeupFlow = E(0, 100) };
        }

        private static Metadata DefaultLimits()
        {
            // PCM reuses the inlet shape with a 400 maximum, and MaxRunTime comes from Utility
            // rather than a literal, so it follows that value if it changes.
            return new Metadata
            {
                Oven = new MetadataOven { Temperatures = T(0, 450), TemperatureRamps = E(0, 120), MaximumTemperatureLimit = E(0, 450) },
                Inlet = new MetadataInlet { SS100 = Inlet(400), SS150 = Inlet(400), PP = Inlet(400), PTV = Inlet(450), COC = Inlet(450), VI = Inlet(400) },
                Detector = new MetadataDetector { FID = Detector(450), FPD = Detector(250), NPD = Detector(400), TCD = Detector(400),
                    ECD = Detector(400), AIB = new MetadataDetectorAIB { Temperatures = T(0, 400) } },
                AUX_EPC = new MetadataAUX_EPC { Pressures = E(0, 150 * Psi) },
                PCM = Inlet(400),
                Times = new MetadataTimes { MaxRunTime = Utility.MaxRunTime },
                Lengths = new MetadataLengths { Column = E(0, 1000) },
                Column = new MetadataColumn { Flows = E(0, 100), FlowRamps = E(0, 1000), Pressures = E(0, 150 * Psi), PressureRamps = E(0, 150 * Psi) },
                ThermalAuxZones = new MetadataThermalAuxZones { Temperatures = T(0, 400), ValveBox = E(0, 400) },
                Valves = new MetadataValves { LoopVolume = E(0, 10000) },
            };
        }
    }
}

// Limits of options the instrument's metadata does not describe, in raw units (°C, °C/min,
// min, mL/min, dyn/cm²; seconds where Units says so).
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
        /// <summary>
        /// These two ranges are in seconds, not minutes, e.g. 0.1 to 15 for the modulation period;
        /// Units is a property, so the unit text is fetched from u18N on every read.
        /// </summary>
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
    /// <summary>
    /// The oven's cryo use stops at -80, while the inlet version below reaches -160; both allow a
    /// Timeout of 5 to 120.
    /// </summary>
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

    /// <summary>
    /// The floor is 15, not 0, so a zero gas-saver flow lies outside this range.
    /// </summary>
    public static class GasSaverFlow { public const double Minimum = 15; public const double Maximum = 1000; }

    /// <summary>
    /// PTV2's cryo minimums, -60 for CO2 and -160 for N2, sit below the -40 and -80 that T gives
    /// the metadata temperature ranges, so PTV2 limits come from here rather than from Current.
    /// </summary>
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
