using System;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// A module that feeds gas into columns through one or more pneumatic channels (inlet, aux
    /// pressure/flow module, PCM, QQQ EPC). Each channel has a connection point, a gas, an on/off
    /// state and a pressure or flow program.
    /// </summary>
    public partial class GCGasSource : ConnectionTarget
    {
        /// <summary>Ramps allowed in a pressure or flow program of an aux channel.</summary>
        public const int MAX_PNEUMATIC_RAMPS = 3;

        public GCGasSource(GasChromatograph gc, int id) : base(gc, id) { }

        public virtual int NumberOfChannels { get { return 1; } }

        public virtual PneumaticConnectionEnum ConnectionId(int channel)
        {
            return PneumaticConnectionEnum.None;
        }

        public virtual GasID Gas(int channel)
        {
            return GasID.Unspecified;
        }

        public virtual void SetGas(GasID gas, int channel) { }

        public virtual string ChannelName(int channel)
        {
            return Name;
        }

        public virtual string Description(int channel)
        {
            return NumberOfChannels > 1 ? string.Format("{0} {1}", Name, ChannelName(channel)) : Name;
        }

        /// <summary>The pressure or flow program of a channel; mode tells which it is.</summary>
        public virtual RampControl GetRamp(int channel, ref ColumnFlowModeEnum mode)
        {
            return null;
        }

        public virtual void SetRamp(RampControl ramp, int channel, ColumnFlowModeEnum mode) { }

        public virtual OnOffState GetState(int channel)
        {
            RampControl ramp = PressureRamp(channel);
            return ramp == null ? OnOffState.Off : ramp.State;
        }

        public virtual void SetState(int channel, OnOffState state)
        {
            RampControl ramp = PressureRamp(channel);
            if (ramp != null)
            {
                ramp.State = state;
            }
        }

        public virtual ColumnFlowModeEnum GetControlMode(int channel)
        {
            ColumnFlowModeEnum mode = ColumnFlowModeEnum.PressureConstant;
            GetRamp(channel, ref mode);
            return mode;
        }

        public virtual void SetControlMode(int channel, ColumnFlowModeEnum mode)
        {
            ColumnFlowModeEnum old = mode;
            RampControl ramp = GetRamp(channel, ref old);
            if (ramp != null)
            {
                SetRamp(ramp, channel, mode);
            }
        }

        /// <summary>The channel whose connection point is conn, or -1.</summary>
        public int GetChannel(PneumaticConnectionEnum conn)
        {
            for (int i = 0; i < NumberOfChannels; i++)
            {
                if (ConnectionId(i) == conn)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The first column whose inlet end is at conn, or -1.</summary>
        public int GetConnectedColumn(PneumaticConnectionEnum conn)
        {
            return m_gc.GCColumns.ColumnFedBy(conn);
        }

        /// <summary>Pressure program of a channel (null for flow-only channels).</summary>
        protected virtual RampControl PressureRamp(int channel)
        {
            ColumnFlowModeEnum mode = ColumnFlowModeEnum.PressureConstant;
            RampControl ramp = GetRamp(channel, ref mode);
            return mode.IsFlowControl() ? null : ramp;
        }

        /// <summary>Gauge pressure setpoint of a channel, raw units.</summary>
        public override double GetPressure(int channel)
        {
            RampControl ramp = PressureRamp(channel);
            if (ramp != null)
            {
                return ramp.InitialValue;
            }
            int column = GetConnectedColumn(ConnectionId(channel));
            if (column >= 0)
            {
                Pneumatics p = m_gc.GCColumns.GetPneumatics(column, 0.0, 0.0, ' ');
                return p.Pin;
            }
            return 0.0;
        }

        public virtual bool AcceptsInFlow(int channel)
        {
            return false;
        }

        public virtual bool DoesPressureControl(int channel)
        {
            return !GetControlMode(channel).IsFlowControl();
        }

        public virtual bool IsAuxChannel(int channel)
        {
            return false;
        }

        /// <summary>The instrument's limits for an inlet type.</summary>
        public static InletMetadataType Metadata(DeviceTypeID type)
        {
            Metadata md = WSMetadata.Supplier.Current;
            if (md.Inlet == null)
            {
                return null;
            }
            switch (type)
            {
                case DeviceTypeID.CPBI:
                case DeviceTypeID.BKA:
                case DeviceTypeID.DTID_Purge:
                    return md.Inlet.PP;
                case DeviceTypeID.CPIT:
                case DeviceTypeID.MMI:
                case DeviceTypeID.MultimodeInlet:
                case DeviceTypeID.PTV2:
                case DeviceTypeID.DTID_PTV:
                    return md.Inlet.PTV;
                case DeviceTypeID.DTID_COC:
                    return md.Inlet.COC;
                case DeviceTypeID.VI:
                case DeviceTypeID.DTID_VolatilesInlet:
                    return md.Inlet.VI;
                case DeviceTypeID.SS:
                case DeviceTypeID.GSV:
                case DeviceTypeID.DTID_SplitSplitless:
                    return md.Inlet.SS100;
                default:
                    return md.PCM;
            }
        }

        public virtual InletMetadataType Metadata()
        {
            return WSMetadata.Supplier.Current.PCM;
        }

        public virtual ValueRange FlowRange(int channel)
        {
            InletMetadataType md = Metadata();
            if (md == null || md.FlowRamps == null)
            {
                return new ValueRange(0, 1000);
            }
            MetadataElementType flows = Gas(channel) == GasID.Helium || Gas(channel) == GasID.Hydrogen ? md.TotalFlowHeH2 : md.TotalFlowArN2;
            return flows == null ? new ValueRange(0, 1000) : new ValueRange(flows.Minimum, flows.Maximum);
        }

        /// <summary>Pressure and flow actuals of a channel from a status reply (NaN if none).</summary>
        public virtual void GetActuals(int channel, StatusEx statusEx, out double pressure, out double flow)
        {
            pressure = double.NaN;
            flow = double.NaN;
        }

        /// <summary>Recomputes the flow of the column fed by a channel at a new inlet pressure.</summary>
        public virtual void UpdateColumnFlow(int channel, double pressure)
        {
            int column = GetConnectedColumn(ConnectionId(channel));
            if (column < 0)
            {
                return;
            }
            Pneumatics p = m_gc.GCColumns.GetPneumatics(column, 0.0, pressure, 'P');
            UpdatePneumatics(p, channel);
        }

        /// <summary>Writes solved pressure and flow into the column fed by a channel.</summary>
        public virtual void UpdatePneumatics(Pneumatics pneumatics, int channel)
        {
            if (pneumatics == null || !pneumatics.Valid)
            {
                return;
            }
            int column = GetConnectedColumn(ConnectionId(channel));
            ColumnMethod cm = column < 0 ? null : m_gc.GCColumns.MethodAt(column);
            if (cm == null)
            {
                return;
            }
            if (cm.Setpoints.Flow != null)
            {
                cm.Setpoints.Flow.InitialValue = pneumatics.Flow;
            }
            if (cm.Setpoints.Pressure != null)
            {
                cm.Setpoints.Pressure.InitialValue = pneumatics.Pin;
            }
        }
    }
}
