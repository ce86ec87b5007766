/*
 * Builds a GC model over a contextual method and answers editors' questions about it. The
 * constructor first fills in any missing parts of the method and configuration. It then creates
 * one component object per installed module, using the fixed and variable configuration as the
 * source. Every component keeps a reference back to this object and reads and writes the shared
 * contract objects through GCMethod, Fixed and Variable, so edits land directly in
 * ContextualMethod. The remaining members look components up by position or pneumatic connection,
 * compute oven and zone limits from the metadata supplier, format run-time events, build text
 * reports, and diff two contracts as flattened XML to produce an audit trail.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// The object model every editor reads and writes: a GC built over a contextual method
    /// {method, supplement, configuration}. The components work directly on the contract's
    /// objects, so ContextualMethod always holds the edited method.
    /// </summary>
    public partial class GasChromatograph
    {
        /// <summary>
        /// Run-time events beyond this many go to the volatile list when RunEvents is set.
        /// </summary>
        public const int maxPersistentRuntimeEvents = 25;
        public const int maxVolatileRuntimeEvents = 25;

        /// <summary>
        /// The contract being edited; every component reads and writes through it, so it is shared
        /// state rather than a copy.
        /// </summary>
        private readonly GCContextualMethod m_context;
        private readonly GCColumn m_columns;
        private readonly GCOven m_oven;
        private readonly GCInlet[] m_inlets;
        private readonly GCDetector[] m_detectors;
        private readonly GCApcInlet[] m_apcs;
        private readonly GCPcmInlet[] m_pcms;
        private readonly AuxHeater[] m_auxHeaters;
        private readonly GCValve[] m_valves;
        private readonly GCLtm[] m_ltms;
        private readonly AlsComponent m_als;
        private readonly GCCounter m_counter;
        /// <summary>
        /// Held only here, outside the contract, so neither ExportToContract nor DumpContext
        /// carries it.
        /// </summary>
        private double m_outletPressure;

        public GasChromatograph(GCContextualMethod contextualMethod)
        {
            // Missing levels are created before any component is built, because the component
            // constructors and the Fixed, Variable and GCMethod properties dereference them
            // without null checks.
            m_context = contextualMethod ?? new GCContextualMethod();
            if (m_context.method == null) m_context.method = new Method();
            if (m_context.method.GC == null) m_context.method.GC = new MethodGC();
            if (m_context.supplement == null) m_context.supplement = new MethodSupplement();
            if (m_context.configuration == null) m_context.configuration = new GCConnectionConfiguration();
            GCConnectionConfiguration conn = m_context.configuration;
            if (conn.GCConfiguration == null) conn.GCConfiguration = new GC_Configuration();
            if (conn.GCConfiguration.Fixed == null) conn.GCConfiguration.Fixed = new GC_ConfigurationFixed();
            if (conn.GCConfiguration.Variable == null) conn.GCConfiguration.Variable = new VariableConfiguration();

            // Columns must exist before the LTM scan at the end, which reads
            // m_columns.ColumnConfiguration.
            m_columns = new GCColumn(this);
            m_oven = new GCOven(this);

            // Each component keeps its index in the fixed array as its Id, so gaps are kept: fixed
            // inlets [absent, SS] give one inlet whose Id is 1. Look components up with InletAt
            // and similar methods, not by array index.
            List<GCInlet> inlets = new List<GCInlet>();
            GC_ConfigurationFixedInlet[] fixedInlets = Fixed.Inlet ?? new GC_ConfigurationFixedInlet[0];
            for (int i = 0; i < fixedInlets.Length; i++)
            {
                GCInlet inlet = MakeInlet(i, fixedInlets[i]);
                // An inlet is kept only if its type is recognised and it has a method entry;
                // without both it never appears in Inlets.
                if (inlet != null && inlet.Method != null)
                {
                    inlets.Add(inlet);
                }
            }
            m_inlets = inlets.ToArray();

            List<GCDetector> detectors = new List<GCDetector>();
            GC_ConfigurationFixedDetector[] fixedDetectors = Fixed.Detector ?? new GC_ConfigurationFixedDetector[0];
            for (int i = 0; i < fixedDetectors.Length; i++)
            {
                GCDetector det = MakeDetector(i, fixedDetectors[i]);
                if (det != null && det.Method != null)
                {
                    detectors.Add(det);
                }
            }
            m_detectors = detectors.ToArray();

            List<GCApcInlet> apcs = new List<GCApcInlet>();
            // APC modules have no per-type classes, so presence alone decides whether a component
            // is made.
            PoP_DeviceInfo[] fixedApcs = Fixed.APC ?? new PoP_DeviceInfo[0];
            for (int i = 0; i < fixedApcs.Length; i++)
            {
                if (IsPresent(fixedApcs[i]))
                {
                    apcs.Add(new GCApcInlet(this, i));
                }
            }
            m_apcs = apcs.ToArray();

            List<GCPcmInlet> pcms = new List<GCPcmInlet>();
            GC_ConfigurationFixedPCM[] fixedPcms = Fixed.PCM ?? new GC_ConfigurationFixedPCM[0];
            for (int i = 0; i < fixedPcms.Length; i++)
            {
                // A PCM counts as present through its EPC device info; a null PCM entry is skipped
                // instead of failing.
                if (fixedPcms[i] != null && IsPresent(fixedPcms[i].EPC))
                {
                    pcms.Add(new GCPcmInlet(this, i));
                }
            }
            m_pcms = pcms.ToArray();

            List<AuxHeater> aux = new List<AuxHeater>();
            HeaterFixedInfo[] fixedAux = Fixed.AuxHeater ?? new HeaterFixedInfo[0];
            for (int i = 0; i < fixedAux.Length; i++)
            {
                // Only the ConfiguredForGC flag is checked here; HideHeater later also requires a
                // method entry before a zone is shown.
                if (fixedAux[i] != null && fixedAux[i].ConfiguredForGC)
                {
                    aux.Add(new AuxHeater(this, i));
                }
            }
            m_auxHeaters = aux.ToArray();

            List<GCValve> valves = new List<GCValve>();
            VariableConfigurationValve[] varValves = Variable.Valve ?? new VariableConfigurationValve[0];
            // One valve per Variable.Valve entry, capped at MaxValves: ten configured entries give
            // eight valves with Ids 0 to 7.
            for (int i = 0; i < varValves.Length && i < GCValve.MaxValves; i++)
            {
                valves.Add(new GCValve(this, i));
            }
            m_valves = valves.ToArray();

            List<GCLtm> ltms = new List<GCLtm>();
            GC_ColumnInfo[] columns = m_columns.ColumnConfiguration;
            // An LTM component keeps the column index as its Id, so its configuration and method
            // are the column's own.
            for (int i = 0; i < columns.Length; i++)
            {
                if (GCLtm.IsLTMColumn(columns[i]))
                {
                    ltms.Add(new GCLtm(this, i));
                }
            }
            m_ltms = ltms.ToArray();

            m_als = new AlsComponent(this);
            m_counter = new GCCounter(this);
        }

        /// <summary>
        /// A device counts as installed only when it is configured for this GC and has a real type;
        /// a null device counts as absent.
        /// </summary>
        private static bool IsPresent(PoP_DeviceInfo device)
        {
            return device != null && device.ConfiguredForGC && device.TypeID != DeviceTypeID.NO_DEVICE && device.TypeID != DeviceTypeID.Unknown;
        }

        private GCInlet MakeInlet(int position, GC_ConfigurationFixedInlet info)
        {
            // GC_ConfigurationFixedInlet is passed where PoP_DeviceInfo is expected, so the
            // presence test is the shared device test.
            if (!IsPresent(info))
            {
                return null;
            }
            DeviceTypeID type = info.TypeID;
            // Several type IDs map to one class, and the class receives the exact type so it can
            // tell the variants apart. An unlisted type returns null, so that inlet is left out.
            switch (type)
            {
                case DeviceTypeID.SS:
                case DeviceTypeID.DTID_SplitSplitless:
                    return new SplitSplitlessInlet(this, position, type);
                case DeviceTypeID.GSV:
                    return new SplitSplitlessZenInlet(this, position, type);
                case DeviceTypeID.CPBI:
                case DeviceTypeID.DTID_Purge:
                    return new PurgedPackedInlet(this, position, type);
                case DeviceTypeID.BKA:
                    return new PurgedPackedZenInlet(this, position, type);
                case DeviceTypeID.DTID_COC:
                    return new CoolOnColumnInlet(this, position, type);
                case DeviceTypeID.CPIT:
                case DeviceTypeID.DTID_PTV:
                    return new PTVInlet(this, position, type);
                case DeviceTypeID.MMI:
                case DeviceTypeID.MultimodeInlet:
                case DeviceTypeID.PTV2:
                    return new PTV2Inlet(this, position, type);
                case DeviceTypeID.VI:
                case DeviceTypeID.DTID_VolatilesInlet:
                    return new VolatilesInlet(this, position, type);
                default:
                    return null;
            }
        }

        private GCDetector MakeDetector(int position, GC_ConfigurationFixedDetector info)
        {
            // The detector's type is taken from its first signal; a detector with no signals
            // counts as absent.
            PoP_DeviceInfo signal = (info == null || info.Signal == null || info.Signal.Length == 0) ? null : info.Signal[0];
            if (!IsPresent(signal))
            {
                return null;
            }
            DeviceTypeID type = signal.TypeID;
            switch (type)
            {
                case DeviceTypeID.FID:
                case DeviceTypeID.STD_FID:
                case DeviceTypeID.FID_TYPEID:
                case DeviceTypeID.DTID_FID:
                    return new FIDetector(this, position, type);
                case DeviceTypeID.FPD:
                case DeviceTypeID.FPD_PLUS:
                case DeviceTypeID.DebugFPD:
                case DeviceTypeID.DTID_FPD:
                    return new FPDetector(this, position, type);
                case DeviceTypeID.NPD:
                case DeviceTypeID.NPD_TYPEID:
                case DeviceTypeID.DTID_NPD:
                    return new NPDetector(this, position, type);
                case DeviceTypeID.TCD:
                case DeviceTypeID.TCD_TYPEID:
                case DeviceTypeID.TCD_I_TYPEID:
                case DeviceTypeID.MicroCell_TCD_TYPEID:
                case DeviceTypeID.DTID_TCD:
                    return new TCDetector(this, position, type);
                case DeviceTypeID.ECD:
                case DeviceTypeID.uECD:
                case DeviceTypeID.ECD_TYPEID:
                case DeviceTypeID.DTID_ECD:
                    return new ECDetector(this, position, type);
                case DeviceTypeID.DTID_AID:
                    return new AIBDetector(this, position, type);
                // Any present detector whose type is not listed still gets a generic CPDetector,
                // so only absence drops a detector.
                default:
                    return new CPDetector(this, position, type);
            }
        }

        public GCContextualMethod ContextualMethod { get { return m_context; } }

        /// <summary>
        /// These shortcuts rely on the constructor having created each level; they fail only if the
        /// context's parts are replaced with null later.
        /// </summary>
        internal MethodGC GCMethod { get { return m_context.method.GC; } }
        internal GC_ConfigurationFixed Fixed { get { return m_context.configuration.GCConfiguration.Fixed; } }
        internal VariableConfiguration Variable { get { return m_context.configuration.GCConfiguration.Variable; } }

        public string GCSerialNumber
        {
            get
            {
                ConnectionSettings cs = m_context.configuration.ConnectionSettings;
                // Empty rather than null when the configuration has no connection settings, so
                // callers can format it directly.
                return cs == null ? string.Empty : cs.SerialNumber;
            }
        }

        public GCInlet[] Inlets { get { return m_inlets; } }
        public GCDetector[] Detectors { get { return m_detectors; } }
        public GCApcInlet[] Apcs { get { return m_apcs; } }
        public GCPcmInlet[] Pcms { get { return m_pcms; } }
        public AuxHeater[] AuxHeaters { get { return m_auxHeaters; } }
        public GCValve[] Valves { get { return m_valves; } }
        public GCLtm[] Ltms { get { return m_ltms; } }
        public GCOven Oven { get { return m_oven; } }
        public GCColumn GCColumns { get { return m_columns; } }
        public AlsComponent ALS { get { return m_als; } }
        public GCCounter Counter { get { return m_counter; } }

        /// <summary>The mini sample station; the contract carries none.</summary>
        public MINISampleStation MSS { get { return null; } }

        /// <summary>The QQQ mass spectrometer's EPC; none is configured through this contract.</summary>
        public QQQEpc QQQ { get { return null; } }

        public ValveBoxMethod ValveBox
        {
            get { return GCMethod.ValveBox; }
        }

        public GCxGCValveMethod GCxGCValve
        {
            get { return GCMethod.GCxGCValve; }
        }

        public OvenMethod OvenParameters
        {
            get { return GCMethod.Oven; }
            set { GCMethod.Oven = value; }
        }

        /// <summary>The oven temperature program, which sets the run time.</summary>
        public RampControl MethodProgram
        {
            // Null when the method has no oven setpoints. The setter below then has nowhere to
            // write and changes nothing.
            get { return (GCMethod.Oven == null || GCMethod.Oven.Setpoints == null) ? null : GCMethod.Oven.Setpoints.Temperature; }
            set
            {
                if (GCMethod.Oven != null && GCMethod.Oven.Setpoints != null)
                {
                    GCMethod.Oven.Setpoints.Temperature = value;
                }
            }
        }

        /// <summary>Run time (min): the length of the oven program.</summary>
        public double RunTime()
        {
            RampControl oven = MethodProgram;
            // No oven program gives a run time of 0.
            return oven == null ? 0.0 : Utility.TotalRampTime(oven);
        }

        /// <summary>Post-run hold time (min); 0 means no post run.</summary>
        public double PostRunTime
        {
            get { return GCMethod.PostRunHoldTime; }
            set { GCMethod.PostRunHoldTime = value; }
        }

        /// <summary>Run-time events, persistent ones first.</summary>
        public RuntimeEvent[] RunEvents
        {
            get
            {
                List<RuntimeEvent> all = new List<RuntimeEvent>();
                if (GCMethod.PersistentRuntimeEvents != null) all.AddRange(GCMethod.PersistentRuntimeEvents);
                if (GCMethod.VolatileRuntimeEvents != null) all.AddRange(GCMethod.VolatileRuntimeEvents);
                return all.ToArray();
            }
            set
            {
                // Null clears both lists, so the method carries no run-time events.
                if (value == null)
                {
                    GCMethod.PersistentRuntimeEvents = null;
                    GCMethod.VolatileRuntimeEvents = null;
                    return;
                }
                // The combined list is split in order: with 30 events, the first 25 become
                // persistent and the remaining 5 volatile. With 10 events, all 10 are persistent
                // and the volatile list is empty rather than null.
                int persistent = Math.Min(value.Length, maxPersistentRuntimeEvents);
                GCMethod.PersistentRuntimeEvents = new RuntimeEvent[persistent];
                Array.Copy(value, GCMethod.PersistentRuntimeEvents, persistent);
                GCMethod.VolatileRuntimeEvents = new RuntimeEvent[value.Length - persistent];
                Array.Copy(value, persistent, GCMethod.VolatileRuntimeEvents, 0, value.Length - persistent);
            }
        }

        public PressureUnitsEnum PressureUnits
        {
            get { return Variable.PressureUnits; }
            set { Variable.PressureUnits = value; }
        }

        /// <summary>Gauge pressure at column outlets open to the atmosphere (raw units).</summary>
        public double OutletPressure
        {
            get { return m_outletPressure; }
            set { m_outletPressure = value; }
        }

        public double OvenMaxTemperature
        {
            // A missing oven entry or a value of zero or less means no user limit, so the
            // instrument-wide limit from MaximumOvenMaxTemperature is used instead.
            get { return (Variable.Oven == null || Variable.Oven.MaximumTemperature <= 0) ? MaximumOvenMaxTemperature() : Variable.Oven.MaximumTemperature; }
            set
            {
                if (Variable.Oven == null)
                {
                    // Created on demand so that setting a limit works even when the configuration
                    // had no oven entry.
                    Variable.Oven = new VariableConfigurationOven();
                }
                Variable.Oven.MaximumTemperature = value;
            }
        }

        /// <summary>Lowest oven temperature: below ambient only with oven cryo.</summary>
        public double OvenMinTemperature
        {
            get
            {
                // Cryo counts as fitted unless the type is one of the four values that mean none
                // or unknown; only then is the metadata's cryo minimum used.
                bool cryo = Fixed.CryoType != CryoTypeID.None && Fixed.CryoType != CryoTypeID.NoCryo
                    && Fixed.CryoType != CryoTypeID.Unknown && Fixed.CryoType != CryoTypeID.CRYO_TYPE_ID_UNKNOWN;
                return cryo ? WSMetadata.Extensions.Oven.Cryo.Used.Minimum : 0.0;
            }
        }

        /// <summary>Highest oven maximum temperature the instrument allows with its columns.</summary>
        public double MaximumOvenMaxTemperature()
        {
            MetadataOven md = WSMetadata.Supplier.Current.Oven;
            // Falls back to 450.0 when the metadata has no oven section, no limit, or a limit of
            // zero or less.
            double max = (md == null || md.MaximumTemperatureLimit == null || md.MaximumTemperatureLimit.Maximum <= 0) ? 450.0 : md.MaximumTemperatureLimit.Maximum;
            return max;
        }

        /// <summary>Highest oven temperature the hardware reaches, column limits overridden.</summary>
        public double UltimateMaxOvenMaxTemperature()
        {
            MetadataOven md = WSMetadata.Supplier.Current.Oven;
            // Uses the metadata's temperature maximum when present and positive, else falls back
            // to the same limit as MaximumOvenMaxTemperature.
            return (md == null || md.Temperatures == null || md.Temperatures.Maximum <= 0) ? MaximumOvenMaxTemperature() : md.Temperatures.Maximum;
        }

        public double ValveBoxMaxTemp
        {
            get
            {
                MetadataThermalAuxZones md = WSMetadata.Supplier.Current.ThermalAuxZones;
                // 400.0 is used when the metadata has no valve-box range.
                return (md == null || md.ValveBox == null) ? 400.0 : md.ValveBox.Maximum;
            }
        }

        public GCInlet InletAt(int position)
        {
            // Matches on Id, which is the fixed-configuration position, not the index in Inlets;
            // absent or dropped inlets give null.
            foreach (GCInlet inlet in m_inlets)
            {
                if (inlet.Id == position) return inlet;
            }
            return null;
        }

        public GCDetector DetectorAt(int position)
        {
            foreach (GCDetector det in m_detectors)
            {
                if (det.Id == position) return det;
            }
            return null;
        }

        public GCApcInlet ApcAt(int module)
        {
            foreach (GCApcInlet apc in m_apcs)
            {
                if (apc.Id == module) return apc;
            }
            return null;
        }

        public GCPcmInlet PcmAt(int module)
        {
            foreach (GCPcmInlet pcm in m_pcms)
            {
                if (pcm.Id == module) return pcm;
            }
            return null;
        }

        /// <summary>The aux heater at a one-based position given as text ("1" = first).</summary>
        public AuxHeater AuxAt(string position)
        {
            int n;
            // Non-numeric text gives null. "2" looks up Id 1, and "0" becomes -1, which matches no
            // heater and also gives null.
            return int.TryParse(position, out n) ? AuxAt(n - 1) : null;
        }

        public AuxHeater AuxAt(int position)
        {
            foreach (AuxHeater aux in m_auxHeaters)
            {
                if (aux.Id == position) return aux;
            }
            return null;
        }

        public DeviceTypeID InletTypeId(int position)
        {
            GCInlet inlet = InletAt(position);
            // No inlet at the position reads as NO_DEVICE, while the connection-based
            // DetectorTypeId below answers Unknown when nothing matches.
            return inlet == null ? DeviceTypeID.NO_DEVICE : inlet.TypeId;
        }

        /// <summary>Type of the detector at a column outlet connection (Unknown if none).</summary>
        public DeviceTypeID DetectorTypeId(PneumaticConnectionEnum outlet)
        {
            // The first detector that has a channel on the connection decides the type; GetChannel
            // returns a negative value when the detector is not attached there.
            foreach (GCDetector det in m_detectors)
            {
                if (det.GetChannel(outlet) >= 0) return det.TypeId;
            }
            return DeviceTypeID.Unknown;
        }

        public DeviceTypeID DetectorTypeId(int position)
        {
            GCDetector det = DetectorAt(position);
            return det == null ? DeviceTypeID.NO_DEVICE : det.TypeId;
        }

        /// <summary>The gas source (inlet, aux or PCM channel) at a connection point, or null.</summary>
        public GCGasSource Source(PneumaticConnectionEnum conn)
        {
            // Searched in a fixed order, inlets then APCs then PCMs, and the first match wins, so
            // an inlet is returned even when a module shares the connection.
            foreach (GCInlet inlet in m_inlets)
            {
                if (inlet.GetChannel(conn) >= 0) return inlet;
            }
            foreach (GCApcInlet apc in m_apcs)
            {
                if (apc.GetChannel(conn) >= 0) return apc;
            }
            foreach (GCPcmInlet pcm in m_pcms)
            {
                if (pcm.GetChannel(conn) >= 0) return pcm;
            }
            return null;
        }

        /// <summary>The detector, or else the gas source, at a column outlet's connection point.</summary>
        public GCGasSource Outlet(PneumaticConnectionEnum conn)
        {
            // Detectors take precedence over gas sources, so an outlet wired to a detector reports
            // the detector and not a source at the same point.
            foreach (GCDetector det in m_detectors)
            {
                if (det.GetChannel(conn) >= 0) return det;
            }
            return Source(conn);
        }

        /// <summary>Index of the multiposition valve, or -1.</summary>
        public int MPVLocation()
        {
            foreach (GCValve valve in m_valves)
            {
                // Both MPV type values count. The result is the valve's Id, its index in
                // Variable.Valve, so it can be used to address Method and Configuration directly.
                if (valve.Type == ValveType.MultiPosition || valve.Type == ValveType.MPV_Valve) return valve.Id;
            }
            return -1;
        }

        /// <summary>
        /// Zones that can heat a column: the oven, each aux heater, the valve box, and last the LTM
        /// zone when the GC has LTM columns (only the first GCColumn.MAX_LTMCOLUMNS may use it).
        /// </summary>
        public ThermalZoneID[] ZoneHeaters
        {
            get
            {
                List<ThermalZoneID> zones = new List<ThermalZoneID>();
                // The oven always comes first, so index 0 of this list is always the oven.
                zones.Add(ThermalZoneID.Oven);
                foreach (AuxHeater aux in m_auxHeaters)
                {
                    zones.Add(aux.Zone);
                }
                if (Fixed.ValveBox != null && Fixed.ValveBox.Present)
                {
                    zones.Add(ThermalZoneID.ValveOven);
                }
                if (m_ltms.Length > 0)
                {
                    // A single LTM zone is added however many LTM columns there are.
                    zones.Add(ThermalZoneID.COLUMN1);
                }
                return zones.ToArray();
            }
        }

        /// <summary>Display names of the zones that can heat a column.</summary>
        public string[] GetZoneHeaterNames(int column)
        {
            List<string> names = new List<string>();
            foreach (ThermalZoneID zone in ZoneHeaters)
            {
                // Aux zones show the heater's own name, which may be user-set; other zones use the
                // list's display name.
                AuxHeater aux = Heater(zone);
                names.Add(aux != null ? aux.Name : GCLists.TAuxName.Display(zone));
            }
            return names.ToArray();
        }

        public AuxHeater Heater(ThermalZoneID zone)
        {
            // Maps AUX_HEATER_1 to Id 0, AUX_HEATER_2 to Id 1 and so on. A zone outside the aux
            // range, or an aux heater that was not created, gives null.
            int index = zone - ThermalZoneID.AUX_HEATER_1;
            return (zone >= ThermalZoneID.AUX_HEATER_1 && zone <= ThermalZoneID.AUX_HEATER_3) ? AuxAt(index) : null;
        }

        /// <summary>Setpoint temperature of a zone at a run time (oven for unknown zones).</summary>
        public double HeaterTemperature(double time, ThermalZoneID zone)
        {
            AuxHeater aux = Heater(zone);
            if (aux != null)
            {
                return aux.TempAt(time);
            }
            // The valve box has a single temperature and no program, so the run time is ignored
            // for it.
            if (zone == ThermalZoneID.ValveOven && ValveBox != null)
            {
                return ValveBox.Temperature;
            }
            // Any other zone, including LTM and unknown zones, falls back to the oven program at
            // that time.
            return m_oven.TempAt(time);
        }

        /// <summary>Signal event kinds the signal table offers.</summary>
        public object[] AvailableSignalEvents
        {
            get
            {
                List<object> items = new List<object>();
                // One entry per enum value, with no filtering by installed hardware.
                foreach (SignalEvents e in Enum.GetValues(typeof(SignalEvents)))
                {
                    items.Add(new SignalEventItem(e));
                }
                return items.ToArray();
            }
        }

        /// <summary>Detector signals can change their sample rate during a run.</summary>
        public static bool SignalHasVariableSampleRate(SignalSourceInfo signal)
        {
            if (signal == null)
            {
                return false;
            }
            // Only detector sources qualify; a null signal and every other source module give
            // false.
            switch (signal.P0)
            {
                case SignalSourceModuleID.FrontDetectorSignal:
                case SignalSourceModuleID.BackDetectorSignal:
                case SignalSourceModuleID.SOURCE_FRONT_DET:
                case SignalSourceModuleID.SOURCE_BACK_DET:
                case SignalSourceModuleID.SOURCE_THIRD_DET:
                case SignalSourceModuleID.SOURCE_BACK_DET_2ND:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>A run-time event as "position: setpoint" for the graph and the table.</summary>
        public static string FormatRTE(RuntimeEvent rte)
        {
            if (rte == null)
            {
                return string.Empty;
            }
            string setpoint = RTEFormattedSetpoint(rte);
            // Positions are zero-based in the contract and one-based on screen: position 2 with
            // value 1.5 reads "#3: 1.5". Events with no setpoint text show just "#3".
            return string.IsNullOrEmpty(setpoint) ? string.Format("#{0}", rte.Position + 1) : string.Format("#{0}: {1}", rte.Position + 1, setpoint);
        }

        /// <summary>The setpoint of a run-time event as text (on/off, a valve position or a number).</summary>
        public static string RTEFormattedSetpoint(RuntimeEvent rte)
        {
            if (rte == null)
            {
                return string.Empty;
            }
            switch (rte.Type)
            {
                // These events are pure actions with no value to show.
                case EventType.DetElecOn:
                case EventType.DetElecOff:
                case EventType.DetHeaterOn:
                case EventType.DetHeaterOff:
                case EventType.AOZero:
                    return string.Empty;
                case EventType.VALVE_MODE:
                case EventType.NPD_FUELON_OFF:
                    // Any nonzero value reads as on.
                    return rte.Value != 0 ? u18N.ON : u18N.OFF;
                case EventType.MESSAGE:
                case EventType.Note:
                    return rte.ModuleMsg ?? string.Empty;
                case EventType.MULTIPOSITION_VALVE:
                    // Truncates to an integer, so a value of 3.9 reads "3".
                    return Convert.ToString((int)rte.Value);
                default:
                    // Up to three decimals with trailing zeros dropped, in the current culture:
                    // 12.34567 reads "12.346" and 2.0 reads "2".
                    return rte.Value.ToString("0.###");
            }
        }

        /// <summary>Writes the edited state into a contract (the components edit it in place).</summary>
        public void ExportToContract(GCContextualMethod contract)
        {
            // Exporting into the GC's own contract, or into null, does nothing.
            if (contract == null || ReferenceEquals(contract, m_context))
            {
                return;
            }
            // References are assigned, not cloned, so afterwards this GC and the target share the
            // same method objects and later edits show in both.
            contract.method = m_context.method;
            contract.supplement = m_context.supplement;
            contract.configuration = m_context.configuration;
        }

        /// <summary>
        /// Takes liners, syringes and columns reported by the instrument. Liner and syringe
        /// locations are one-based (1 = front).
        /// </summary>
        public void ApplyConsumables(AgGCDB.Liner[] liners, AgGCDB.Syringe[] syringes, GC_ColumnInfo[] columns)
        {
            if (liners != null)
            {
                foreach (AgGCDB.Liner liner in liners)
                {
                    // Liner locations are one-based while inlet Ids are zero-based, so location 1
                    // finds Id 0. Liners for absent inlets are ignored.
                    GCInlet inlet = liner == null ? null : InletAt(liner.Location - 1);
                    if (inlet != null)
                    {
                        inlet.Liner = liner;
                    }
                }
            }
            if (syringes != null)
            {
                foreach (AgGCDB.Syringe syringe in syringes)
                {
                    if (syringe == null) continue;
                    // Only location 1 is the front syringe; any other location, not just 2, is
                    // taken as the back syringe.
                    if (syringe.Location == 1) m_als.FrontSyringe = syringe;
                    else m_als.BackSyringe = syringe;
                }
            }
            if (columns != null)
            {
                GC_ColumnInfo[] current = Variable.Column;
                // Copies by index only where both arrays have an entry, so extra reported columns
                // are dropped and a null entry keeps the current column.
                for (int i = 0; current != null && i < columns.Length && i < current.Length; i++)
                {
                    if (columns[i] != null)
                    {
                        current[i] = columns[i];
                    }
                }
            }
        }

        /// <summary>The whole contextual method as XML.</summary>
        public string DumpContext()
        {
            return Utility.PutToXml(m_context);
        }

        /// <summary>The method's parameters, one module per line.</summary>
        public string ReportParameters()
        {
            StringBuilder sb = new StringBuilder();
            // The oven line shows the temperature at time 0 and the maximum allowed oven
            // temperature, not the program's final temperature.
            sb.AppendFormat("{0}: {1:0.##} - {2:0.##}", u18N.OVEN, m_oven.TempAt(0.0), OvenMaxTemperature).AppendLine();
            sb.AppendFormat("Run time: {0:0.##} min, post run: {1:0.##} min", RunTime(), PostRunTime).AppendLine();
            foreach (GCInlet inlet in m_inlets)
            {
                InletMethod m = inlet.Method;
                sb.AppendFormat("{0}: {1}", inlet.Name, inlet.GetState(0));
                if (m != null && m.Setpoints != null)
                {
                    if (m.Setpoints.Temperature != null) sb.AppendFormat(", {0:0.##} °C", m.Setpoints.Temperature.InitialValue);
                    // The pressure is stored in raw units and converted for display by Units.
                    if (m.Setpoints.Pressure != null) sb.AppendFormat(", {0}", Units.RawToFormat(m.Setpoints.Pressure.InitialValue, UnitsTypes.Pressure, true));
                    sb.AppendFormat(", total flow {0:0.##}", m.Setpoints.TotalFlow);
                    if (m.Setpoints.Operation != null) sb.AppendFormat(", {0}", m.Setpoints.Operation.Mode);
                }
                sb.AppendLine();
            }
            for (int i = 0; i < m_columns.ColumnConfiguration.Length; i++)
            {
                // Only defined columns are listed; flow is computed at time 0 and printed only
                // when the pneumatics result is valid.
                if (!m_columns.IsColumnDefined(i)) continue;
                Pneumatics p = m_columns.GetPneumatics(i, 0.0, 0.0, ' ');
                sb.AppendFormat("{0} {1}: {2}, {3}", u18N.COLUMN, i + 1, m_columns.FormatColumn(i), m_columns.FormatConnections(i));
                if (p.Valid) sb.AppendFormat(", {0:0.###} mL/min", p.Flow);
                sb.AppendLine();
            }
            foreach (GCDetector det in m_detectors)
            {
                DetectorMethod m = det.Method;
                sb.AppendFormat("{0}: {1}", det.Name, (m == null || m.Setpoints == null) ? string.Empty : m.Setpoints.State.ToString());
                if (m != null && m.Setpoints != null) sb.AppendFormat(", {0:0.##} °C", m.Setpoints.Temperature);
                sb.AppendLine();
            }
            foreach (AuxHeater aux in m_auxHeaters)
            {
                // Hidden zones are left out, matching what the editors show.
                if (aux.HideHeater) continue;
                sb.AppendFormat("{0}: {1:0.##} °C", aux.NameAndType, aux.TempAt(0.0)).AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>The configuration: installed modules and their gases.</summary>
        public string GCConfigurationParameters()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0} {1}", GCSerialNumber, PressureUnits).AppendLine();
            foreach (GCInlet inlet in m_inlets)
            {
                // Only the gas of channel 0 is reported for each inlet.
                sb.AppendFormat("{0}: {1}, {2}", inlet.Name, inlet.TypeId, inlet.Gas(0)).AppendLine();
            }
            foreach (GCDetector det in m_detectors)
            {
                sb.AppendFormat("{0}: {1}", det.Name, det.TypeId).AppendLine();
            }
            foreach (GCValve valve in m_valves)
            {
                // Valve slots with type None are skipped; numbering is one-based.
                if (valve.Type != ValveType.None) sb.AppendFormat("#{0}: {1}", valve.Id + 1, valve.Type).AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>
        /// What differs between this GC's method and another's: one entry per changed value,
        /// found by comparing the two contracts as XML.
        /// </summary>
        public AuditTrailReport GetAuditTrail(GasChromatograph edited)
        {
            // Both contracts are serialised the same way and flattened to path-to-value maps, so
            // any field the serialiser writes is compared without per-module code.
            Dictionary<string, string> before = Flatten(Utility.PutToXml(m_context));
            Dictionary<string, string> after = Flatten(Utility.PutToXml(edited.ContextualMethod));
            List<AuditTrailEntryType> entries = new List<AuditTrailEntryType>();
            foreach (KeyValuePair<string, string> kv in before)
            {
                string now;
                // A path present before but not after is recorded with only an old value.
                if (!after.TryGetValue(kv.Key, out now))
                {
                    entries.Add(new AuditTrailEntryType { Name = kv.Key, OldValue = kv.Value });
                }
                else if (now != kv.Value)
                {
                    entries.Add(new AuditTrailEntryType { Name = kv.Key, OldValue = kv.Value, NewValue = now });
                }
            }
            foreach (KeyValuePair<string, string> kv in after)
            {
                // Paths that exist only in the edited method are recorded with only a new value.
                if (!before.ContainsKey(kv.Key))
                {
                    entries.Add(new AuditTrailEntryType { Name = kv.Key, NewValue = kv.Value });
                }
            }
            return new AuditTrailReport { AuditTrailEntryType = entries.ToArray() };
        }

        /// <summary>Every text node and attribute of an XML document under its element path.</summary>
        private static Dictionary<string, string> Flatten(string xml)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(xml))
            {
                return values;
            }
            XmlDocument doc = new XmlDocument();
            // No resolver, so external DTDs and entities named in the XML are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            Flatten(doc.DocumentElement, doc.DocumentElement.LocalName, values);
            return values;
        }

        private static void Flatten(XmlElement element, string path, Dictionary<string, string> values)
        {
            foreach (XmlAttribute a in element.Attributes)
            {
                // Namespace declarations and empty attributes are left out, so they never show up
                // as differences.
                if (a.Prefix != "xmlns" && a.LocalName != "xmlns" && a.Value.Length > 0)
                {
                    values[path + "/@" + a.LocalName] = a.Value;
                }
            }
            // Repeated child names get a zero-based index per name, e.g. the second Inlet under GC
            // becomes ".../GC[0]/Inlet[1]". This keeps array entries apart, so a change in one
            // entry does not collide with another.
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement e = child as XmlElement;
                if (e != null)
                {
                    int n;
                    counts.TryGetValue(e.LocalName, out n);
                    counts[e.LocalName] = n + 1;
                    Flatten(e, string.Format("{0}/{1}[{2}]", path, e.LocalName, n), values);
                }
                else if (child.NodeType == XmlNodeType.Text && child.Value.Length > 0)
                {
                    values[path] = child.Value;
                }
            }
        }

        internal static ColumnMethod NewColumnMethod(int position)
        {
            // Setpoints is created up front so that callers can set values on a new column method
            // without a null check.
            return new ColumnMethod { Position = position, Setpoints = new ColumnMethodSetpoints() };
        }
    }
}
