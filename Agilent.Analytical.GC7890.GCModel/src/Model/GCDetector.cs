/*
 * Wraps one detector position of the GC. Its method, variable configuration and fixed
 * configuration are the entries at Id in the GC's arrays, read through At, so a missing or short
 * array gives null instead of throwing. Gas channel 0 maps to fuel, 1 to utility and any other
 * number to makeup gas. The column ending at the detector's connection supplies its flow and gas.
 * Metadata maps the several type ids of each detector kind onto one set of limits, and HasFuel,
 * HasUtility and HasMakeup decide by subclass which gases apply.
 */
using System;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// A detector: its method is method.GC.Detector[Id], its gases Variable.Detector[Id]. Its
    /// connection point (front/back) is where a column's outlet ends.
    /// </summary>
    public partial class GCDetector : GCGasSource
    {
        /// <summary>
        /// Kept from construction, so TypeId reports the exact id, such as FPD_PLUS, while the
        /// subclass gives only the kind.
        /// </summary>
        private readonly DeviceTypeID m_type;
        private string m_labelGas1, m_labelGas2, m_labelSignal1, m_labelSignal2;

        public GCDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id)
        {
            m_type = type;
        }

        public override DeviceTypeID TypeId { get { return m_type; } }

        public override int InstallableLimit { get { return 2; } }

        protected override string DefaultName { get { return ModulesConfig.DetectorPosition(Id); } }

        public DetectorMethod Method
        {
            get { return At(m_gc.GCMethod.Detector, Id); }
            // Writes only into an existing slot; with no array, or an Id at or past its end,
            // nothing changes.
            set
            {
                DetectorMethod[] dets = m_gc.GCMethod.Detector;
                if (dets != null && Id < dets.Length)
                {
                    dets[Id] = value;
                }
            }
        }

        public VariableConfigurationDetector VariableConfiguration
        {
            get { return At(m_gc.Variable.Detector, Id); }
        }

        public GC_ConfigurationFixedDetector FixedConfiguration
        {
            get { return At(m_gc.Fixed.Detector, Id); }
        }

        public bool HasHeater
        {
            get
            {
                GC_ConfigurationFixedDetector f = FixedConfiguration;
                // A heater counts only when the first heater entry exists and is configured for
                // this GC.
                return f != null && f.Heater != null && f.Heater.Length > 0 && f.Heater[0] != null && f.Heater[0].ConfiguredForGC;
            }
        }

        public bool HasEPC
        {
            get
            {
                GC_ConfigurationFixedDetector f = FixedConfiguration;
                return f != null && f.EPC != null && f.EPC.ConfiguredForGC;
            }
        }

        /// <summary>User labels of the detector's gases and signals (empty if none).</summary>
        public string LabelGas1 { get { return m_labelGas1; } set { m_labelGas1 = value; } }
        public string LabelGas2 { get { return m_labelGas2; } set { m_labelGas2 = value; } }
        public string LabelSignal1 { get { return m_labelSignal1; } set { m_labelSignal1 = value; } }
        public string LabelSignal2 { get { return m_labelSignal2; } set { m_labelSignal2 = value; } }

        public override PneumaticConnectionEnum ConnectionId(int channel)
        {
            // Ids 0, 1 and 2 map to CONNECTION_DETECTOR_PNEUMATIC_AUX_3 and the two values after
            // it in enum order, so Id 1 gives AUX_3 + 1; any other Id gives Unknown. The channel
            // is not used.
            return Id >= 0 && Id < 3 ? PneumaticConnectionEnum.CONNECTION_DETECTOR_PNEUMATIC_AUX_3 + Id : PneumaticConnectionEnum.Unknown;
        }

        public override GasID Gas(int channel)
        {
            VariableConfigurationDetector v = VariableConfiguration;
            if (v == null)
            {
                return GasID.Unspecified;
            }
            switch (channel)
            {
                case 0: return v.FuelGas;
                case 1: return v.UtilityGas;
                // Channel 2 and every other number, negatives included, fall through to makeup
                // gas.
                default: return v.MakeupGas;
            }
        }

        public override void SetGas(GasID gas, int channel)
        {
            VariableConfigurationDetector v = VariableConfiguration;
            if (v == null)
            {
                return;
            }
            switch (channel)
            {
                case 0: v.FuelGas = gas; break;
                case 1: v.UtilityGas = gas; break;
                // Mirrors Gas: every channel other than 0 or 1 sets the makeup gas.
                default: v.MakeupGas = gas; break;
            }
        }

        /// <summary>The column that ends at this detector, or -1.</summary>
        public int GetConnectedColumn()
        {
            // Returns -1 when no column ends at this detector's connection.
            return m_gc.GCColumns.ColumnEndingAt(ConnectionId(0));
        }

        public bool CheckForCapillaryColumn()
        {
            int column = GetConnectedColumn();
            // A detector with no column (-1) is reported as not capillary.
            return column >= 0 && m_gc.GCColumns.IsColumnCapillary(column);
        }

        /// <summary>Flow that the connected column brings into the detector (0 if none).</summary>
        public double CalculateColumnFlow()
        {
            int column = GetConnectedColumn();
            if (column < 0)
            {
                return 0.0;
            }
            Pneumatics p = m_gc.GCColumns.GetPneumatics(column, 0.0, 0.0, ' ');
            // An invalid or null solver result counts as no flow, the same as having no column.
            return (p != null && p.Valid) ? p.Flow : 0.0;
        }

        /// <summary>Carrier gas of the connected column.</summary>
        public GasID GetColumnGas()
        {
            int column = GetConnectedColumn();
            return column < 0 ? GasID.Unspecified : m_gc.GCColumns.ColumnGas(column);
        }

        /// <summary>Flame detectors take fuel; ECDs and TCDs do not.</summary>
        public bool HasFuel
        {
            // Decided by subclass alone, so a CP or AIB detector never has fuel, whatever its type
            // id.
            get { return this is FIDetector || this is NPDetector || this is FPDetector; }
        }

        /// <summary>Fueled detectors take air (utility gas); a TCD its reference gas.</summary>
        public bool HasUtility
        {
            get { return HasFuel || this is TCDetector; }
        }

        /// <summary>Every pneumatic detector but an AIB takes makeup gas.</summary>
        public bool HasMakeup
        {
            // An AIB never has makeup, a CP detector has it only with EPC, and any other detector
            // always has it.
            get { return !(this is AIBDetector) && (HasEPC || !(this is CPDetector)); }
        }

        /// <summary>Highest makeup flow the detector accepts.</summary>
        public double MaxMakeupFlow
        {
            get
            {
                DetectorMetadataType md = Metadata(m_type);
                // The result is 0.0 when the type has no metadata or no makeup range, for example
                // a type id not listed in Metadata's switch.
                return (md == null || md.MakeupFlow == null) ? 0.0 : md.MakeupFlow.Maximum;
            }
        }

        public override void GetActuals(int channel, StatusEx statusEx, out double pressure, out double flow)
        {
            // Both outputs are always NaN, whatever the channel or status.
            pressure = double.NaN;
            flow = double.NaN;
        }

        /// <summary>The instrument's limits for a detector type.</summary>
        public static new DetectorMetadataType Metadata(DeviceTypeID type)
        {
            // Hides the base Metadata with new. It reads the current supplier on every call, and
            // returns null when there is no detector section or when the type is not one of the
            // five listed kinds.
            MetadataDetector md = WSMetadata.Supplier.Current.Detector;
            if (md == null)
            {
                return null;
            }
            switch (type)
            {
                case DeviceTypeID.FID:
                case DeviceTypeID.STD_FID:
                case DeviceTypeID.FID_TYPEID:
                case DeviceTypeID.DTID_FID:
                    return md.FID;
                case DeviceTypeID.FPD:
                case DeviceTypeID.FPD_PLUS:
                case DeviceTypeID.DebugFPD:
                case DeviceTypeID.DTID_FPD:
                    return md.FPD;
                case DeviceTypeID.NPD:
                case DeviceTypeID.NPD_TYPEID:
                case DeviceTypeID.DTID_NPD:
                    return md.NPD;
                case DeviceTypeID.TCD:
                case DeviceTypeID.TCD_TYPEID:
                case DeviceTypeID.TCD_I_TYPEID:
                case DeviceTypeID.MicroCell_TCD_TYPEID:
                case DeviceTypeID.DTID_TCD:
                    return md.TCD;
                case DeviceTypeID.ECD:
                case DeviceTypeID.uECD:
                case DeviceTypeID.ECD_TYPEID:
                case DeviceTypeID.DTID_ECD:
                    return md.ECD;
                default:
                    return null;
            }
        }
    }

    public class FIDetector : GCDetector
    {
        public FIDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("FIDMethodControl"); } }
    }

    public class FPDetector : GCDetector
    {
        public FPDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("FPDMethodControl"); } }

        /// <summary>
        /// Only the exact FPD_PLUS id counts; the other FPD ids do not.
        /// </summary>
        public bool IsPlus { get { return TypeId == DeviceTypeID.FPD_PLUS; } }

        /// <summary>A dual FPD has two signal boards.</summary>
        public bool IsDual
        {
            get
            {
                GC_ConfigurationFixedDetector f = FixedConfiguration;
                // More than one signal entry in the fixed configuration makes the FPD dual; a
                // missing signal array counts as single.
                return f != null && f.Signal != null && f.Signal.Length > 1;
            }
        }
    }

    public class NPDetector : GCDetector
    {
        public NPDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("NPDMethodControl"); } }
    }

    public class TCDetector : GCDetector
    {
        public TCDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("TCDMethodControl"); } }
    }

    public class ECDetector : GCDetector
    {
        public ECDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("ECDMethodControl"); } }
    }

    /// <summary>A detector the GC knows only by its heater, EPC and signal (any other type).</summary>
    public class CPDetector : GCDetector
    {
        public CPDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("CPDetMethodControl"); } }
    }

    /// <summary>Analog input board: an external detector's signal, with an optional heater.</summary>
    public class AIBDetector : GCDetector
    {
        public AIBDetector(GasChromatograph gc, int id, DeviceTypeID type) : base(gc, id, type) { }
        public override string EditorControl { get { return EditorName("AIBMethodControl"); } }
    }
}
