/*
 * Models the inlet modules as gas sources whose settings live in the method, fixed-configuration
 * and variable-configuration arrays held by the shared GasChromatograph, picked by MethodIndex.
 * GCInlet maps its carrier to the front or back connection point and, through GetConnectedColumn,
 * reaches the column method fed there. That column owns the program when it is in a flow mode;
 * otherwise the inlet's own pressure program is used. UpdateFlowValues keeps split, purge and
 * total flows consistent after one of them or the column flow changes. Most subclasses differ only
 * in their editor control, while GCPcmInlet and GCApcInlet add channels and read gas and programs
 * from PCM and APC entries.
 */
using System;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>Ramp counts for Ramp.SetRamps where a module has no program.</summary>
    public static class RampEventType
    {
        /// <summary>
        /// Zero, so a module with no program passes no ramps.
        /// </summary>
        public const int RampUsingNone = 0;
    }

    /// <summary>Channels of a PCM module.</summary>
    public static class SignalID
    {
        /// <summary>
        /// GCPcmInlet.Gas maps channel 0 to ChannelA, and its state is the state of the pressure
        /// program.
        /// </summary>
        public const int Carrier = 0;
        /// <summary>
        /// GCPcmInlet maps this channel's state to SeptumPurgeState rather than to a program; Gas
        /// reads ChannelB for this and any other nonzero channel.
        /// </summary>
        public const int SeptumPurge = 1;
    }

    /// <summary>
    /// An inlet: its method is ContextualMethod.method.GC.Inlet[Id], its installed hardware
    /// Fixed.Inlet[Id] and its gas Variable.Inlet[Id]. Channel 0 is the carrier that feeds the
    /// column at the inlet's connection point.
    /// </summary>
    public partial class GCInlet : GCGasSource
    {
        /// <summary>Lowest inlet temperature reachable with compressed-air cooling.</summary>
        public const double CRYO_AIR_TEMPERATURE_RANGE_MIN = 10.0;

        /// <summary>Which value changed, so UpdateFlowValues knows which flows follow it.</summary>
        public enum FlowCalcChange
        {
            /// <summary>
            /// Only SplitRatio, TotalFlow, PurgeFlow and SplitFlow get their own case in
            /// UpdateFlowValues; every other member takes the default branch, which rescales the
            /// split flow from the ratio when the ratio is positive.
            /// </summary>
            All, ColumnPressure, INLET, INLET_FLOW, InletPressure, List0, PNEUMATICS, PressureChange,
            PurgeFlow, Split, SplitFlow, SplitRatio, TemperatureChange, TotalFlow
        }

        /// <summary>
        /// Set once in the constructor; TypeId returns it and Metadata() uses it to choose the
        /// limits table.
        /// </summary>
        private readonly DeviceTypeID m_type;
        /// <summary>
        /// Read and written only through Liner; null until something assigns it.
        /// </summary>
        private AgGCDB.Liner m_liner;

        public GCInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id)
        {
            m_type = type;
        }

        public override DeviceTypeID TypeId { get { return m_type; } }

        /// <summary>
        /// Two, matching the two points ConnectionId gives: Id 0 front, Id 1 back.
        /// </summary>
        public override int InstallableLimit { get { return 2; } }

        protected override string DefaultName { get { return ModulesConfig.InletPosition(Id); } }

        public InletMethod Method
        {
            // Reads the slot at MethodIndex, so each subclass that shifts MethodIndex also shifts
            // which method entry it edits.
            get { return At(m_gc.GCMethod.Inlet, MethodIndex); }
            set
            {
                // The setter replaces the entry in the shared method array in place, and does
                // nothing when the array is null or shorter than MethodIndex + 1, so no slot is
                // ever created.
                InletMethod[] inlets = m_gc.GCMethod.Inlet;
                if (inlets != null && MethodIndex < inlets.Length)
                {
                    inlets[MethodIndex] = value;
                }
            }
        }

        /// <summary>Index of this inlet in method.GC.Inlet, Fixed.Inlet and Variable.Inlet.</summary>
        protected virtual int MethodIndex { get { return Id; } }

        /// <summary>The user configuration of the inlet (gas, cryo type).</summary>
        public GC_InletInfo Configuration
        {
            // Indexed by MethodIndex, so a PCM module reads Variable.Inlet[2 + Id].
            get { return At(m_gc.Variable.Inlet, MethodIndex); }
        }

        public GC_ConfigurationFixedInlet FixedConfiguration
        {
            get { return At(m_gc.Fixed.Inlet, MethodIndex); }
        }

        public bool HasCryo
        {
            // False when the fixed configuration entry is absent.
            get { return FixedConfiguration != null && FixedConfiguration.CryoPresent; }
        }

        public bool HasHeater
        {
            // Each link is checked in turn, so a missing configuration or heater reads as no
            // heater instead of throwing.
            get { return FixedConfiguration != null && FixedConfiguration.Heater != null && FixedConfiguration.Heater.ConfiguredForGC; }
        }

        /// <summary>The liner installed in the inlet, from the consumables data.</summary>
        public AgGCDB.Liner Liner
        {
            get { return m_liner; }
            set { m_liner = value; }
        }

        public override PneumaticConnectionEnum ConnectionId(int channel)
        {
            // The channel is ignored, so every channel of a plain inlet reports the same point; an
            // Id of 2 or more gives Unknown.
            return Id == 0 ? PneumaticConnectionEnum.Front : Id == 1 ? PneumaticConnectionEnum.Back : PneumaticConnectionEnum.Unknown;
        }

        public override GasID Gas(int channel)
        {
            GC_InletInfo info = Configuration;
            // One gas per inlet whatever the channel; Unspecified when the configuration entry is
            // missing.
            return info == null ? GasID.Unspecified : info.Gas;
        }

        public override void SetGas(GasID gas, int channel)
        {
            GC_InletInfo info = Configuration;
            if (info != null)
            {
                // Writes into the shared configuration object; nothing changes when that entry is
                // absent.
                info.Gas = gas;
            }
        }

        public override bool AcceptsInFlow(int channel)
        {
            // True here, while the base gas source returns false.
            return true;
        }

        /// <summary>
        /// Channel 0 follows the column it feeds: its flow program in a flow mode, else the
        /// inlet's pressure program.
        /// </summary>
        public override RampControl GetRamp(int channel, ref ColumnFlowModeEnum mode)
        {
            // Mode is always overwritten. Example: the front inlet feeds a column in a flow mode,
            // so the column's flow ramp and mode come back; if that column is in a pressure mode,
            // mode is the column's mode but the inlet's pressure program is returned; with no
            // column, mode becomes PressureConstant.
            int column = GetConnectedColumn(ConnectionId(channel));
            ColumnMethod cm = column < 0 ? null : m_gc.GCColumns.MethodAt(column);
            if (cm != null)
            {
                mode = cm.Setpoints.FlowMode;
                if (mode.IsFlowControl())
                {
                    return cm.Setpoints.Flow;
                }
            }
            else
            {
                mode = ColumnFlowModeEnum.PressureConstant;
            }
            InletMethod m = Method;
            return (m == null || m.Setpoints == null) ? null : m.Setpoints.Pressure;
        }

        public override void SetRamp(RampControl ramp, int channel, ColumnFlowModeEnum mode)
        {
            // The column's mode is updated first, even when the ramp itself goes to the inlet.
            int column = GetConnectedColumn(ConnectionId(channel));
            ColumnMethod cm = column < 0 ? null : m_gc.GCColumns.MethodAt(column);
            if (cm != null)
            {
                cm.Setpoints.FlowMode = mode;
            }
            // In a flow mode with no connected column, the ramp is not stored anywhere.
            if (mode.IsFlowControl())
            {
                if (cm != null)
                {
                    cm.Setpoints.Flow = ramp;
                }
            }
            else if (Method != null && Method.Setpoints != null)
            {
                Method.Setpoints.Pressure = ramp;
            }
        }

        /// <summary>
        /// Reads the inlet's pressure program directly, so the on/off state does not depend on the
        /// column's flow mode; the base version would report Off whenever the column was in a flow
        /// mode.
        /// </summary>
        public override OnOffState GetState(int channel)
        {
            InletMethod m = Method;
            return (m == null || m.Setpoints == null || m.Setpoints.Pressure == null) ? OnOffState.Off : m.Setpoints.Pressure.State;
        }

        public override void SetState(int channel, OnOffState state)
        {
            InletMethod m = Method;
            if (m != null && m.Setpoints != null && m.Setpoints.Pressure != null)
            {
                m.Setpoints.Pressure.State = state;
            }
        }

        public override InletMetadataType Metadata()
        {
            // Picks limits by the installed type; types not listed in the static Metadata fall
            // back to the PCM limits.
            return Metadata(m_type);
        }

        public override void GetActuals(int channel, StatusEx statusEx, out double pressure, out double flow)
        {
            pressure = double.NaN;
            flow = double.NaN;
            // The status entry is picked by Id, not MethodIndex; both outputs stay NaN when there
            // is no status, no entry or no EPC block.
            StatusInlet s = (statusEx == null || statusEx.status == null) ? null : At(statusEx.status.Inlet, Id);
            if (s != null && s.EPC != null)
            {
                flow = s.EPC.FlowActual;
                pressure = s.EPC.PressureActual;
            }
        }

        /// <summary>Recomputes the column flow from a new carrier pressure.</summary>
        public void UpdateColumnFlow(double pressure)
        {
            // Uses channel 0, the carrier; the base method solves the column pneumatics at this
            // pressure and writes flow and pressure into the column setpoints.
            UpdateColumnFlow(0, pressure);
        }

        /// <summary>True if a capillary column is connected to the carrier channel.</summary>
        public bool CheckForCapillaryColumn()
        {
            // Only the carrier channel is checked; false when no column is fed there.
            int column = GetConnectedColumn(ConnectionId(0));
            return column >= 0 && m_gc.GCColumns.IsColumnCapillary(column);
        }

        /// <summary>
        /// Keeps the split, purge and total flows consistent after one of them, or the column flow,
        /// changed. value is the split flow typed by the user where that is what changed.
        /// </summary>
        public void UpdateFlowValues(FlowCalcChange change, Pneumatics column, double value)
        {
            InletMethod m = Method;
            // No method or setpoints means nothing to keep consistent, so all flows stay as they
            // are.
            if (m == null || m.Setpoints == null)
            {
                return;
            }
            InletMethodSetpoints sp = m.Setpoints;
            InletMethodSetpointsOperation op = sp.Operation;
            // A missing or invalid solution counts as zero column flow, which also stops the ratio
            // divisions below.
            double columnFlow = (column != null && column.Valid) ? column.Flow : 0.0;
            // The septum purge flow is added to the totals only while the purge is on.
            double septum = sp.SeptumPurgeState == OnOffState.On ? sp.SeptumPurgeFlow : 0.0;
            // Split handling needs an operation block in a mode IsSplitless rejects; a null
            // Operation goes straight to the else branch.
            bool split = op != null && !IsSplitless(op.Mode);
            if (op != null)
            {
                switch (change)
                {
                    // value becomes the split flow and the ratio follows: value 50 with a column
                    // flow of 1 gives a ratio of 50; a zero column flow leaves the ratio
                    // unchanged.
                    case FlowCalcChange.SplitRatio:
                        op.SplitFlow = value;
                        if (columnFlow > 0)
                        {
                            op.SplitRatio = op.SplitFlow / columnFlow;
                        }
                        break;
                    // The total is the input here. Example: total 60, column 1, septum 3 gives a
                    // split flow of 56 and a ratio of 56. It returns early so the total is not
                    // rewritten, and in splitless mode nothing changes.
                    case FlowCalcChange.TotalFlow:
                        if (split)
                        {
                            // Clamped, so a total below column plus septum gives a zero split
                            // flow, not a negative one.
                            op.SplitFlow = Math.Max(0.0, sp.TotalFlow - columnFlow - septum);
                            if (columnFlow > 0)
                            {
                                op.SplitRatio = op.SplitFlow / columnFlow;
                            }
                        }
                        return;
                    // No split change; the total below then uses the purge flow in splitless mode.
                    case FlowCalcChange.PurgeFlow:
                        break;
                    case FlowCalcChange.SplitFlow:
                        // The split flow follows the current ratio even when that ratio is zero:
                        // ratio 20 with a column flow of 1.5 gives 30.
                        op.SplitFlow = op.SplitRatio * columnFlow;
                        break;
                    default:
                        // A zero ratio keeps the existing split flow instead of zeroing it.
                        if (op.SplitRatio > 0)
                        {
                            op.SplitFlow = op.SplitRatio * columnFlow;
                        }
                        break;
                }
                // Example in split mode: column 1, split 30, septum 3 gives 34; in splitless mode
                // the purge flow replaces the split flow.
                sp.TotalFlow = columnFlow + (split ? op.SplitFlow : op.PurgeFlow) + septum;
            }
            else
            {
                // Without an operation block only the column and septum flows count.
                sp.TotalFlow = columnFlow + septum;
            }
        }

        public static bool IsSplitless(InletMethodSetpointsOperationMode mode)
        {
            // These five modes are splitless; every other mode, including the split modes, returns
            // false.
            switch (mode)
            {
                case InletMethodSetpointsOperationMode.Splitless:
                case InletMethodSetpointsOperationMode.SplitlessMode:
                case InletMethodSetpointsOperationMode.PulsedSplitlessMode:
                case InletMethodSetpointsOperationMode.Pulsed_Splitless:
                case InletMethodSetpointsOperationMode.SplitlessSS:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>True for either split/splitless inlet kind.</summary>
        public static bool IsInletAnySSL(GCInlet inlet)
        {
            // Uses is, so subclasses of either type also count.
            return inlet is SplitSplitlessInlet || inlet is SplitSplitlessZenInlet;
        }

        /// <summary>Sets the column's control mode from a packed/PCM inlet's pneumatics mode.</summary>
        protected void UpdateColumnMode(PneumaticControlMode mode)
        {
            // kTotalFlow and Flow map to FlowConstant and every other mode to PressureConstant;
            // with no column nothing changes. The new mode decides what GetRamp returns
            // afterwards.
            int column = GetConnectedColumn(ConnectionId(0));
            ColumnMethod cm = column < 0 ? null : m_gc.GCColumns.MethodAt(column);
            if (cm != null)
            {
                cm.Setpoints.FlowMode = (mode == PneumaticControlMode.kTotalFlow || mode == PneumaticControlMode.Flow)
                    ? ColumnFlowModeEnum.FlowConstant : ColumnFlowModeEnum.PressureConstant;
            }
        }
    }

    /// <summary>
    /// Differs from GCInlet only in its editor control; IsInletAnySSL tests for this type.
    /// </summary>
    public class SplitSplitlessInlet : GCInlet
    {
        public SplitSplitlessInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("SSIMethodControl"); } }
    }

    public class SplitSplitlessZenInlet : GCInlet
    {
        public SplitSplitlessZenInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("SSIZMethodControl"); } }
    }

    public class PurgedPackedInlet : GCInlet
    {
        public PurgedPackedInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("PPIMethodControl"); } }

        /// <summary>
        /// Exposes the protected UpdateColumnMode, which always uses the carrier channel.
        /// </summary>
        public void UpdatePPIColumn(PneumaticControlMode mode)
        {
            UpdateColumnMode(mode);
        }
    }

    /// <summary>
    /// Inherits UpdatePPIColumn from the purged packed inlet.
    /// </summary>
    public class PurgedPackedZenInlet : PurgedPackedInlet
    {
        public PurgedPackedZenInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("PPIZMethodControl"); } }
    }

    public class CoolOnColumnInlet : GCInlet
    {
        public const int MAX_TEMPERATURE_RAMPS = 3;
        public CoolOnColumnInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("COCMethodControl"); } }
    }

    public class PTVInlet : GCInlet
    {
        public PTVInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("PTVMethodControl"); } }
    }

    public class PTV2Inlet : GCInlet
    {
        public PTV2Inlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("PTV2MethodControl"); } }
    }

    public class VolatilesInlet : GCInlet
    {
        public VolatilesInlet(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("VOLMethodControl"); } }
    }

    /// <summary>
    /// A pneumatics control module used as an inlet: channel A is the carrier, channel B the
    /// septum purge. Its method is method.GC.Inlet[2 + Id] (after the front and back inlets).
    /// </summary>
    public partial class GCPcmInlet : GCInlet
    {
        /// <summary>
        /// The type is fixed to OnOff, so TypeId reports OnOff, while Metadata is overridden to
        /// return the PCM limits.
        /// </summary>
        public GCPcmInlet(GasChromatograph gc, int id) : base(gc, id, DeviceTypeID.OnOff) { }

        public override string EditorControl { get { return EditorName("PCMMethodControl"); } }

        public override int InstallableLimit { get { return 3; } }

        protected override string DefaultName { get { return Utility.PCMModuleName(Id); } }

        public override int NumberOfChannels { get { return 2; } }

        /// <summary>
        /// Method, Configuration and FixedConfiguration all shift by this, but GetActuals, Gas and
        /// PcmMethod still index by Id.
        /// </summary>
        protected override int MethodIndex { get { return 2 + Id; } }

        public override PneumaticConnectionEnum ConnectionId(int channel)
        {
            // Channels are counted on from the first PCM point: Id 1, channel 1 gives pcm1cha + 3.
            return PneumaticConnectionEnum.pcm1cha + (Id * 2 + channel);
        }

        public override GasID Gas(int channel)
        {
            var pcm = At(m_gc.Variable.PCM, Id);
            if (pcm == null)
            {
                return GasID.Unspecified;
            }
            // Any channel other than 0 reads ChannelB.
            APCChannelInfo ch = channel == 0 ? pcm.ChannelA : pcm.ChannelB;
            return ch == null ? GasID.Unspecified : ch.Gas;
        }

        public override void SetGas(GasID gas, int channel)
        {
            var pcm = At(m_gc.Variable.PCM, Id);
            APCChannelInfo ch = pcm == null ? null : (channel == 0 ? pcm.ChannelA : pcm.ChannelB);
            if (ch != null)
            {
                ch.Gas = gas;
            }
        }

        public override OnOffState GetState(int channel)
        {
            InletMethod m = Method;
            if (m == null || m.Setpoints == null)
            {
                return OnOffState.Off;
            }
            // The septum purge state is a plain flag in the setpoints; every other channel uses
            // the pressure program's state.
            if (channel == SignalID.SeptumPurge)
            {
                return m.Setpoints.SeptumPurgeState;
            }
            return m.Setpoints.Pressure == null ? OnOffState.Off : m.Setpoints.Pressure.State;
        }

        public override void SetState(int channel, OnOffState state)
        {
            InletMethod m = Method;
            if (m == null || m.Setpoints == null)
            {
                return;
            }
            // Mirrors GetState: the septum purge channel sets the flag, any other channel sets the
            // pressure program, and a missing program is left alone.
            if (channel == SignalID.SeptumPurge)
            {
                m.Setpoints.SeptumPurgeState = state;
            }
            else if (m.Setpoints.Pressure != null)
            {
                m.Setpoints.Pressure.State = state;
            }
        }

        public override InletMetadataType Metadata()
        {
            // Same limits as the base gas source; m_type plays no part.
            return WSMetadata.Supplier.Current.PCM;
        }

        /// <summary>The module's channel-readiness part of the method (method.GC.PCM[Id]).</summary>
        public PCMModuleControl PcmMethod
        {
            // Indexed by Id, unlike Method, which uses 2 + Id.
            get { return At(m_gc.GCMethod.PCM, Id); }
        }

        public void UpdatePCMColumn(PneumaticControlMode mode)
        {
            UpdateColumnMode(mode);
        }
    }

    /// <summary>
    /// An aux pressure control module: three channels, each with its own gas and pressure
    /// program (method.GC.AuxPressure at position Id * 3 + channel).
    /// </summary>
    public partial class GCApcInlet : GCInlet
    {
        /// <summary>
        /// Metadata and TypeId are decoupled here too: the type is AuxPressureController, but the
        /// limits come from the PCM entry.
        /// </summary>
        public GCApcInlet(GasChromatograph gc, int id) : base(gc, id, DeviceTypeID.AuxPressureController) { }

        public override int InstallableLimit { get { return 3; } }

        public override int NumberOfChannels { get { return 3; } }

        protected override string DefaultName { get { return Utility.APCModuleName(Id); } }

        public override bool IsAuxChannel(int channel)
        {
            return true;
        }

        /// <summary>
        /// Indexed by Id into Variable.APC; Gas and SetGas then pick the channel by array position.
        /// </summary>
        private APCInfoType Info { get { return At(m_gc.Variable.APC, Id); } }

        public override PneumaticConnectionEnum ConnectionId(int channel)
        {
            // Three points per module: Id 2, channel 1 gives apc1ch1Sr + 7.
            return PneumaticConnectionEnum.apc1ch1Sr + (Id * 3 + channel);
        }

        public override string ChannelName(int channel)
        {
            // Numbers channels from 1, so channel 0 shows as "#1".
            return string.Format("{0} #{1}", Name, channel + 1);
        }

        public override GasID Gas(int channel)
        {
            APCInfoType info = Info;
            APCChannelInfo ch = info == null ? null : At(info.Channel, channel);
            return ch == null ? GasID.Unspecified : ch.Gas;
        }

        public override void SetGas(GasID gas, int channel)
        {
            APCInfoType info = Info;
            APCChannelInfo ch = info == null ? null : At(info.Channel, channel);
            if (ch != null)
            {
                ch.Gas = gas;
            }
        }

        /// <summary>The method entry of one channel, or null.</summary>
        public MethodGCAuxPressure ApcMethod(int channel)
        {
            // Entries are matched on their Position field, not their array index, using the same
            // Id * 3 + channel offset as ConnectionId; the first match wins and null means no
            // entry.
            MethodGCAuxPressure[] aux = m_gc.GCMethod.AuxPressure;
            if (aux == null)
            {
                return null;
            }
            foreach (MethodGCAuxPressure p in aux)
            {
                if (p != null && p.Position == Id * 3 + channel)
                {
                    return p;
                }
            }
            return null;
        }

        public override RampControl GetRamp(int channel, ref ColumnFlowModeEnum mode)
        {
            // Always a pressure mode, so the base PressureRamp never drops the ramp,
            // GetControlMode reports PressureConstant and DoesPressureControl is true.
            mode = ColumnFlowModeEnum.PressureConstant;
            MethodGCAuxPressure p = ApcMethod(channel);
            return p == null ? null : p.Pressure;
        }

        public override void SetRamp(RampControl ramp, int channel, ColumnFlowModeEnum mode)
        {
            // mode is ignored; a channel with no method entry drops the ramp.
            MethodGCAuxPressure p = ApcMethod(channel);
            if (p != null)
            {
                p.Pressure = ramp;
            }
        }

        public override OnOffState GetState(int channel)
        {
            // State follows the channel's pressure program; Off when the entry or program is
            // missing.
            MethodGCAuxPressure p = ApcMethod(channel);
            return (p == null || p.Pressure == null) ? OnOffState.Off : p.Pressure.State;
        }

        public override void SetState(int channel, OnOffState state)
        {
            MethodGCAuxPressure p = ApcMethod(channel);
            if (p != null && p.Pressure != null)
            {
                p.Pressure.State = state;
            }
        }

        public override InletMetadataType Metadata()
        {
            return WSMetadata.Supplier.Current.PCM;
        }
    }
}
