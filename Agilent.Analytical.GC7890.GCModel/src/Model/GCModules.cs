using System;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// A valve: its kind and loop are in Variable.Valve[Id], its method in method.GC.Valve[Id].
    /// </summary>
    public partial class GCValve : GCComponent
    {
        public const int MaxValves = 8;

        public GCValve(GasChromatograph gc, int id) : base(gc, id) { }

        public override int InstallableLimit { get { return MaxValves; } }

        protected override string DefaultName { get { return string.Format("#{0}", Id + 1); } }

        public VariableConfigurationValve Configuration { get { return At(m_gc.Variable.Valve, Id); } }

        public ValveType Type { get { return Configuration == null ? ValveType.None : Configuration.Type; } }

        public ValveMethod Method
        {
            get { return At(m_gc.GCMethod.Valve, Id); }
            set
            {
                ValveMethod[] valves = m_gc.GCMethod.Valve;
                if (valves == null || valves.Length <= Id)
                {
                    ValveMethod[] grown = new ValveMethod[Id + 1];
                    if (valves != null) valves.CopyTo(grown, 0);
                    m_gc.GCMethod.Valve = valves = grown;
                }
                valves[Id] = value;
            }
        }

        /// <summary>A gas sampling valve method part (load and inject at time 0).</summary>
        public static ValveMethodGasSamplingValve MakeGsvMethod()
        {
            return new ValveMethodGasSamplingValve { LoadTime = 0.0, InjectTime = 0.0 };
        }

        /// <summary>A multiposition valve method part at position 1.</summary>
        public static MultipositionValveControl MakeMpvMethod()
        {
            return new MultipositionValveControl { Position = 1 };
        }
    }

    /// <summary>
    /// The triple-quadrupole MS's EPC: channel 0 quench gas (He), channel 1 collision gas
    /// (N2/Ar). The instrument reports none through this contract, so GasChromatograph.QQQ is
    /// null; the class is what the QQQ editor and the readiness page expect.
    /// </summary>
    public partial class QQQEpc : GCGasSource
    {
        private readonly GasID[] m_gases = { GasID.Helium, GasID.Nitrogen };
        private readonly double[] m_defaultFlows = { 2.25, 1.5 };

        public QQQEpc(GasChromatograph gc) : base(gc, 0) { }

        public bool Readiness { get; set; }

        public override int NumberOfChannels { get { return 2; } }

        public override GasID Gas(int channel) { return m_gases[channel]; }

        public override void SetGas(GasID gas, int channel) { m_gases[channel] = gas; }

        public double DefaultFlowSetpoint(int channel) { return m_defaultFlows[channel]; }

        public override string Description(int channel)
        {
            return string.Format(u18N.QQQ_xxxCollisionGas, string.Empty);
        }
    }

    /// <summary>
    /// The mini sample station. The contract carries only its carrier gas
    /// (Variable.MSS), so GasChromatograph.MSS is null; FixConfig.Model names the station variant
    /// and Method.Setpoints.CarrierFlow the flow it takes from the inlet.
    /// </summary>
    public partial class MINISampleStation : GCComponent
    {
        public const string ENHANCED_ONESTAGE_TD = "ENHANCED_ONESTAGE_TD";

        public class FixedInfo
        {
            public string Model = string.Empty;
        }

        public class MethodInfo
        {
            public class SetpointInfo
            {
                public double CarrierFlow;
            }
            public SetpointInfo Setpoints = new SetpointInfo();
        }

        private readonly FixedInfo m_fixed = new FixedInfo();
        private readonly MethodInfo m_method = new MethodInfo();

        public MINISampleStation(GasChromatograph gc) : base(gc, 0) { }

        public FixedInfo FixConfig { get { return m_fixed; } }

        public VariableConfigurationMSS VariableConfig { get { return m_gc.Variable.MSS; } }

        public MethodInfo Method { get { return m_method; } }
    }

    /// <summary>The automatic liquid sampler: method.ALS, Fixed.ALS and Variable.ALS.</summary>
    public partial class AlsComponent
    {
        /// <summary>Smallest syringe (µL), used when the injector reports none.</summary>
        public const double SYRINGE_VOLUME_RANGE_MIN = 0.5;

        private readonly GasChromatograph m_gc;

        public AlsComponent(GasChromatograph gc)
        {
            m_gc = gc;
        }

        public ALSControl AlsMethod
        {
            get { return m_gc.ContextualMethod.method.ALS; }
            set { m_gc.ContextualMethod.method.ALS = value; }
        }

        public ALSInfo AlsConfiguration { get { return m_gc.Fixed.ALS; } }

        public ALSVariableInfo AlsVariableConfiguration { get { return m_gc.Variable.ALS; } }

        public AgGCDB.Syringe FrontSyringe { get; set; }

        public AgGCDB.Syringe BackSyringe { get; set; }
    }

    /// <summary>
    /// The diagnostic counters: Method holds which are enabled (method.GC.Counter),
    /// Configuration what each counter is (configuration.Counter), index for index.
    /// </summary>
    public partial class GCCounter
    {
        private readonly GasChromatograph m_gc;

        public GCCounter(GasChromatograph gc)
        {
            m_gc = gc;
        }

        public CounterEnable[] Method
        {
            get { return m_gc.ContextualMethod.method.GC.Counter; }
            set { m_gc.ContextualMethod.method.GC.Counter = value; }
        }

        public CounterInfo[] Configuration
        {
            get { return m_gc.ContextualMethod.configuration.Counter; }
            set { m_gc.ContextualMethod.configuration.Counter = value; }
        }
    }
}

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>An entry of the signal-event column: the event and its display name.</summary>
    public class SignalEventItem
    {
        public SignalEventItem(SignalEvents eventId)
        {
            EventId = eventId;
        }

        public SignalEvents EventId { get; private set; }

        public string Name { get { return EventId.ToString(); } }

        /// <summary>Text shown in the grid's event column.</summary>
        public string ModuleDisplay { get { return Name; } }

        public override string ToString()
        {
            return ModuleDisplay;
        }
    }
}
