using System;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>The column oven: its method is method.GC.Oven.</summary>
    public partial class GCOven : GCComponent
    {
        public GCOven(GasChromatograph gc) : base(gc, 0) { }

        public override string EditorControl { get { return EditorName("OvenMethodControl"); } }

        protected override string DefaultName { get { return u18N.OVEN; } }

        public OvenMethod Parameters
        {
            get { return m_gc.GCMethod.Oven; }
            set { m_gc.GCMethod.Oven = value; }
        }

        /// <summary>Oven temperature setpoint at a run time (min).</summary>
        public double TempAt(double time)
        {
            OvenMethod oven = Parameters;
            if (oven == null || oven.Setpoints == null || oven.Setpoints.Temperature == null)
            {
                return 0.0;
            }
            return Utility.RampValue(oven.Setpoints.Temperature, time);
        }
    }

    /// <summary>
    /// A low thermal mass column module: its configuration is the column's LTM part
    /// (GC_ColumnInfo.LTM) and its method the column method's LTM program.
    /// </summary>
    public partial class GCLtm : GCComponent
    {
        public GCLtm(GasChromatograph gc, int columnId) : base(gc, columnId) { }

        public override string EditorControl { get { return EditorName("LTMMethodControl"); } }

        protected override string DefaultName { get { return u18N.LTM + " " + (Id + 1); } }

        public GC_ColumnInfo ColumnInfo { get { return At(m_gc.GCColumns.ColumnConfiguration, Id); } }

        public GC_ColumnInfoLTM ConfigLtm { get { return ColumnInfo == null ? null : ColumnInfo.LTM; } }

        public ColumnMethod MethodLtm { get { return m_gc.GCColumns.MethodAt(Id); } }

        /// <summary>Highest temperature the column allows.</summary>
        public double ProgMaxTemp
        {
            get { return ColumnInfo == null ? 0.0 : ColumnInfo.ColumnMaxTemp; }
        }

        /// <summary>Highest temperature in force: the override if set, else the column's.</summary>
        public double MaxTemp
        {
            get
            {
                GC_ColumnInfoLTM ltm = ConfigLtm;
                return (ltm != null && ltm.MaxTempOverrideSpecified) ? ltm.MaxTempOverride : ProgMaxTemp;
            }
        }

        /// <summary>Lowest temperature the module reaches (it cannot cool below ambient).</summary>
        public double MinTemp { get { return 25.0; } }

        public static bool IsLTMColumn(GC_ColumnInfo info)
        {
            return info != null && info.LTM != null;
        }

        /// <summary>An LTM column without a module serial number cannot be edited.</summary>
        public static bool IsReadOnlyLtm(GC_ColumnInfo info)
        {
            return IsLTMColumn(info) && string.IsNullOrEmpty(info.SerialNumber);
        }
    }

    /// <summary>
    /// An auxiliary thermal zone: its method is the method.GC.AuxThermalZone entry at its
    /// position, its user configuration Variable.AuxHeater[Id].
    /// </summary>
    public partial class AuxHeater : GCComponent
    {
        public AuxHeater(GasChromatograph gc, int id) : base(gc, id) { }

        public override string EditorControl { get { return EditorName("AuxHeaterMethodControl"); } }

        public override int InstallableLimit { get { return 3; } }

        protected override string DefaultName { get { return VariableAuxT != null && !string.IsNullOrEmpty(VariableAuxT.Name) ? VariableAuxT.Name : string.Format("{0} {1}", u18N.AUX, Id + 1); } }

        public ThermalZoneID Zone { get { return ThermalZoneID.AUX_HEATER_1 + Id; } }

        public AuxThermalZoneMethod MethodAuxT
        {
            get
            {
                AuxThermalZoneMethod[] zones = m_gc.GCMethod.AuxThermalZone;
                if (zones == null)
                {
                    return null;
                }
                foreach (AuxThermalZoneMethod z in zones)
                {
                    if (z != null && z.Position == Id)
                    {
                        return z;
                    }
                }
                return null;
            }
            set
            {
                AuxThermalZoneMethod[] zones = m_gc.GCMethod.AuxThermalZone;
                for (int i = 0; zones != null && i < zones.Length; i++)
                {
                    if (zones[i] != null && zones[i].Position == Id)
                    {
                        value.Position = zones[i].Position;
                        value.DeterminesReadiness = zones[i].DeterminesReadiness;
                        zones[i] = value;
                    }
                }
            }
        }

        public VariableConfigurationAuxHeater VariableAuxT { get { return At(m_gc.Variable.AuxHeater, Id); } }

        public HeaterFixedInfo FixedAuxT { get { return At(m_gc.Fixed.AuxHeater, Id); } }

        /// <summary>What the zone heats (PositionID.Fixed if the user has not said).</summary>
        public PositionID HeaterType
        {
            get { return VariableAuxT == null ? PositionID.Fixed : VariableAuxT.Type; }
        }

        public string NameAndType
        {
            get { return HeaterType == PositionID.Fixed ? Name : string.Format("{0} ({1})", Name, GCLists.PositionIds.Display(HeaterType)); }
        }

        public bool HasCryo
        {
            get { return FixedAuxT != null && FixedAuxT.CryoValveSpecified; }
        }

        /// <summary>A zone that is not configured for the GC, or that heats nothing, is not shown.</summary>
        public bool HideHeater
        {
            get { return FixedAuxT == null || !FixedAuxT.ConfiguredForGC || MethodAuxT == null; }
        }

        /// <summary>Shown zones may be set by run-time events.</summary>
        public bool AllowRunTimeEvents { get { return !HideHeater; } }

        public double MinimumTemperature { get { return HasCryo ? -80.0 : 0.0; } }

        public double MaximumTemperature { get { return 450.0; } }

        public double MaximumRampRate { get { return 120.0; } }

        /// <summary>Temperature setpoint at a run time (min).</summary>
        public double TempAt(double time)
        {
            AuxThermalZoneMethod m = MethodAuxT;
            return (m == null || m.Temperature == null) ? 0.0 : Utility.RampValue(m.Temperature, time);
        }
    }
}
