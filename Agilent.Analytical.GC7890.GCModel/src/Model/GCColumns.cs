/*
 * Reads and edits the GC's installed-column array (Variable.Column) and per-column method array
 * (GCMethod.Column) through the shared GasChromatograph, answering by column index with range
 * checks instead of exceptions. For a column it finds the carrier gas, outlet pressure and
 * temperature from the module that feeds it, the module at its outlet and its heater. The
 * index-based GetPneumatics overload takes a pressure or flow from its caller or from the column's
 * program (found by GetRamp), then hands off to the mode-based overload, which fills in flow,
 * velocity and hold-up. The remaining members check column paths for loops, build display text,
 * and copy columns to and from column-database records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using CalibrationModeID = Agilent.Analytical.WS7890.Client.CalibrationModeID;
using DBCalibrationMode = Agilent.Analytical.ColumnDB.CalibrationModeID;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// The installed columns (Variable.Column) and their flow/pressure programs
    /// (method.GC.Column), and the flow solver that ties a column's inlet pressure, outlet
    /// pressure, temperature and gas to its flow, velocity and hold-up time.
    /// </summary>
    public partial class GCColumn
    {
        public const int MAX_GCCOLUMNS = 6;

        /// <summary>Column positions that may hold an LTM column.</summary>
        public const int MAX_LTMCOLUMNS = 4;

        /// <summary>Below this inner diameter (m) a column counts as capillary.</summary>
        public const double MAX_CAPILLARY_DIAMETER = 0.00054;

        /// <summary>
        /// A column counts as defined only when its info exists, is marked present and has a
        /// positive nominal length and diameter; the lookups, the circularity check and the solver
        /// below skip columns that fail this test.
        /// </summary>
        public static bool IsColumnDefined(GC_ColumnInfo info)
        {
            return info != null && info.Present && info.NominalLength > 0 && info.NominalDiameter > 0;
        }

        /// <summary>A column made of several segments (aux segments in its EMF data).</summary>
        public static bool IsCompoundColumn(GC_ColumnInfo info)
        {
            // One EMF entry is not compound; it takes at least two.
            return info != null && info.EMFs != null && info.EMFs.Length > 1;
        }

        /// <summary>A defined column narrower than a megabore.</summary>
        public static bool IsDefinedColumnCapillary(GC_ColumnInfo info)
        {
            // The test is strict, so a diameter of 0.00025 m counts as capillary and exactly
            // 0.00054 m does not.
            return IsColumnDefined(info) && FlowEngine.ColumnDiameter(info) < MAX_CAPILLARY_DIAMETER;
        }

        /// <summary>Display name of a column outlet connection.</summary>
        public static string FormatOutlet(PneumaticConnectionEnum outlet)
        {
            return GCLists.ConnectionIds.Display(outlet);
        }

        /// <summary>
        /// All state is read through the GC on each call; nothing is cached here, so each query
        /// sees the current configuration and method.
        /// </summary>
        private readonly GasChromatograph m_gc;

        public GCColumn(GasChromatograph gc)
        {
            m_gc = gc;
        }

        /// <summary>
        /// A missing configuration reads as a new empty array, so callers can loop without null
        /// checks; writing into that empty array changes nothing in the GC.
        /// </summary>
        public GC_ColumnInfo[] ColumnConfiguration
        {
            get { return m_gc.Variable.Column ?? new GC_ColumnInfo[0]; }
            set { m_gc.Variable.Column = value; }
        }

        /// <summary>
        /// A missing method array also reads as a new empty array.
        /// </summary>
        public ColumnMethod[] ColumnMethod
        {
            get { return m_gc.GCMethod.Column ?? new ColumnMethod[0]; }
        }

        /// <summary>
        /// Returns null for a missing array or an out-of-range index. GCGasSource.UpdatePneumatics
        /// also reaches the method through this.
        /// </summary>
        internal ColumnMethod MethodAt(int column)
        {
            ColumnMethod[] methods = m_gc.GCMethod.Column;
            return (methods != null && column >= 0 && column < methods.Length) ? methods[column] : null;
        }

        /// <summary>
        /// Every index-based member goes through this, so a bad index gives null and then empty or
        /// default results rather than an exception.
        /// </summary>
        private GC_ColumnInfo InfoAt(int column)
        {
            GC_ColumnInfo[] infos = ColumnConfiguration;
            return (column >= 0 && column < infos.Length) ? infos[column] : null;
        }

        public bool IsColumnDefined(int column)
        {
            return GCColumn.IsColumnDefined(InfoAt(column));
        }

        public bool IsColumnCapillary(int column)
        {
            return IsDefinedColumnCapillary(InfoAt(column));
        }

        /// <summary>The first defined column whose inlet end is at conn, or -1.</summary>
        public int ColumnFedBy(PneumaticConnectionEnum conn)
        {
            // Scans in index order, so if two defined columns share an inlet connection, only the
            // lower index is ever returned. GCGasSource.GetConnectedColumn relies on this.
            GC_ColumnInfo[] infos = ColumnConfiguration;
            for (int i = 0; i < infos.Length; i++)
            {
                if (GCColumn.IsColumnDefined(infos[i]) && infos[i].InletConnection == conn)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The first defined column whose outlet end is at conn, or -1.</summary>
        public int ColumnEndingAt(PneumaticConnectionEnum conn)
        {
            // Same first-match rule as ColumnFedBy, applied to outlet ends.
            GC_ColumnInfo[] infos = ColumnConfiguration;
            for (int i = 0; i < infos.Length; i++)
            {
                if (GCColumn.IsColumnDefined(infos[i]) && infos[i].OutletConnection == conn)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Carrier gas of a column: the gas of the channel that feeds it.</summary>
        public GasID ColumnGas(int column)
        {
            // Helium is the fallback when the index is out of range or no module owns the inlet
            // connection; otherwise the channel is found by matching the inlet connection against
            // the source's channels.
            GC_ColumnInfo info = InfoAt(column);
            GCGasSource source = info == null ? null : m_gc.Source(info.InletConnection);
            return source == null ? GasID.Helium : source.Gas(source.GetChannel(info.InletConnection));
        }

        /// <summary>Gauge pressure at a column's outlet end (0 for atmosphere, -1 atm for vacuum).</summary>
        public double ColumnOutletPressure(PneumaticConnectionEnum conn)
        {
            // Vacuum-type ends give the negative of FlowEngine.PNTP as gauge pressure, and open or
            // unset ends give the GC's configured outlet pressure.
            switch (conn)
            {
                case PneumaticConnectionEnum.Vacuum:
                case PneumaticConnectionEnum.Source:
                case PneumaticConnectionEnum.CONNECTION_DETECTOR_INLET_MSD:
                    return -UIShared.FlowEngine.PNTP;
                case PneumaticConnectionEnum.None:
                case PneumaticConnectionEnum.Unknown:
                case PneumaticConnectionEnum.Vent:
                case PneumaticConnectionEnum.Atmosphere:
                    return m_gc.OutletPressure;
            }
            // When a non-detector module owns the outlet connection (for example an aux pressure
            // channel), its channel pressure is the column's outlet pressure. Detectors and
            // unowned connections fall back to the GC outlet pressure.
            GCGasSource target = m_gc.Source(conn);
            if (target != null && !(target is GCDetector))
            {
                return target.GetPressure(target.GetChannel(conn));
            }
            return m_gc.OutletPressure;
        }

        /// <summary>Temperature of the zone that heats a column at a run time.</summary>
        public double GetColumnTemperature(int column, double time)
        {
            GC_ColumnInfo info = InfoAt(column);
            // Only a column heated by the COLUMN1 zone whose method has an LTM temperature program
            // uses that program. Every other case, including an out-of-range index (treated as
            // oven-heated), uses the heater temperature at the given time.
            if (info != null && info.HeaterID == ThermalZoneID.COLUMN1)
            {
                ColumnMethod cm = MethodAt(column);
                if (cm != null && cm.LTM != null && cm.LTM.Temperature != null)
                {
                    return Utility.RampValue(cm.LTM.Temperature, time);
                }
            }
            return m_gc.HeaterTemperature(time, info == null ? ThermalZoneID.Oven : info.HeaterID);
        }

        /// <summary>
        /// Solves one column at a run time: mode 'P' takes pressure (inlet gauge) and gives the
        /// flow; 'F' takes the flow (in pressure) and gives the inlet pressure; ' ' uses the
        /// method's setpoints.
        /// </summary>
        public Pneumatics GetPneumatics(int column, double time, double value, char mode)
        {
            // With an out-of-range index, the caller gets a freshly constructed Pneumatics with
            // none of its fields filled in.
            GC_ColumnInfo info = InfoAt(column);
            Pneumatics p = new Pneumatics();
            if (info == null)
            {
                return p;
            }
            GasID gas = ColumnGas(column);
            p.gas = FlowEngine.UIWSGas(gas);
            p.time = time;
            p.Temperature = GetColumnTemperature(column, time);
            p.Pout = ColumnOutletPressure(info.OutletConnection);
            // Any mode other than 'P' or 'F' is handled like ' ', so the setpoints come from the
            // method.
            char solve = mode;
            if (mode == 'P')
            {
                p.Pin = value;
            }
            else if (mode == 'F')
            {
                p.Flow = value;
            }
            else
            {
                // Without a source, the channel stays -1 and no ramp is looked up. flowMode starts
                // as pressure control and GetRamp may overwrite it.
                GCGasSource source = m_gc.Source(info.InletConnection);
                int channel = source == null ? -1 : source.GetChannel(info.InletConnection);
                ColumnFlowModeEnum flowMode = ColumnFlowModeEnum.PressureConstant;
                RampControl ramp = source == null ? null : GetRamp(column, source, channel, ref flowMode);
                // With no ramp the setpoint is 0, so in a flow mode the column is solved for zero
                // flow.
                double setpoint = ramp == null ? 0.0 : Utility.RampValue(ramp, time);
                if (flowMode.IsFlowControl())
                {
                    p.Flow = setpoint;
                    solve = 'F';
                }
                else
                {
                    // In pressure control, the ramp value at the given time wins. Without a ramp,
                    // the source's current pressure is used, or 0 when there is no source.
                    p.Pin = ramp == null ? (source == null ? 0.0 : source.GetPressure(channel)) : setpoint;
                    solve = 'P';
                }
            }
            // The result reports time -1, not the requested time. The solve does not read time.
            p.time = -1.0;
            GetPneumatics(solve, ref p, info);
            return p;
        }

        /// <summary>
        /// Completes pneumatics for a column at the given temperature and outlet pressure: 'F'
        /// solves the inlet pressure from Flow, 'V' from Velocity and 'H' from Holdup, anything
        /// else starts from Pin; the flow, velocity and hold-up then follow from Pin.
        /// Valid is false if the column is not defined.
        /// </summary>
        public void GetPneumatics(char mode, ref Pneumatics pneumatics, GC_ColumnInfo info)
        {
            // The ref parameter lets a caller pass null and receive the new object.
            if (pneumatics == null)
            {
                pneumatics = new Pneumatics();
            }
            // Cleared first so that an undefined column returns with Valid false.
            pneumatics.Valid = false;
            if (!GCColumn.IsColumnDefined(info))
            {
                return;
            }
            GasID gas = FlowEngine.UIWSGas(pneumatics.gas);
            double T = pneumatics.Temperature;
            // Example: a 30 m column with Holdup 2 gives Velocity = 30 / (2 × 0.6) = 25, in
            // whatever units the length and time carry. A Holdup of 0 divides by zero.
            if (mode == 'H')
            {
                // Hold-up time t = L / (0.6 v), as the P/F/v calculator defines it.
                pneumatics.Velocity = FlowEngine.ColumnLength(info) / (pneumatics.Holdup * 0.6);
                // Switching to 'V' lets the velocity branch solve the inlet pressure.
                mode = 'V';
            }
            if (mode == 'V')
            {
                pneumatics.Pin = FlowEngine.PressureFromVelocity(pneumatics.Velocity, pneumatics.Pout, T, info, gas);
            }
            // Only 'F' keeps the caller's flow. After 'V' or 'H', mode is 'V', so the else branch
            // recomputes Flow from the solved Pin.
            if (mode == 'F')
            {
                pneumatics.Pin = FlowEngine.ColumnPressure(pneumatics.Flow, pneumatics.Pout, T, info, gas);
            }
            else
            {
                pneumatics.Flow = FlowEngine.ColumnFlow(pneumatics.Pin, pneumatics.Pout, T, info, gas);
            }
            // Velocity and hold-up are always recomputed from Pin, so in 'V' and 'H' modes the
            // input values are replaced by ones that match the solved pressure.
            pneumatics.Velocity = FlowEngine.ColumnVelocity(pneumatics.Pin, pneumatics.Pout, T, info, gas);
            pneumatics.Holdup = FlowEngine.ColumnHoldup(pneumatics.Pin, pneumatics.Pout, T, info, gas);
            // Valid reflects only whether Flow is finite; Pin, velocity and hold-up are not
            // checked.
            pneumatics.Valid = !double.IsNaN(pneumatics.Flow) && !double.IsInfinity(pneumatics.Flow);
        }

        /// <summary>
        /// The program that controls a column: its flow program in a flow mode, else the pressure
        /// program of the channel that feeds it. mode returns the column's control mode.
        /// </summary>
        public RampControl GetRamp(int column, GCGasSource source, int channel, ref ColumnFlowModeEnum mode)
        {
            // The column's own setpoints are checked first. A flow mode there returns the column's
            // flow program, and mode tells the caller. If the column has no setpoints, mode keeps
            // the caller's value.
            ColumnMethod cm = MethodAt(column);
            if (cm != null && cm.Setpoints != null)
            {
                mode = cm.Setpoints.FlowMode;
                if (mode.IsFlowControl())
                {
                    return cm.Setpoints.Flow;
                }
            }
            // With no source, the column's pressure program is the only candidate.
            if (source == null)
            {
                return cm == null || cm.Setpoints == null ? null : cm.Setpoints.Pressure;
            }
            // The source gets a copy, so its mode never overwrites the mode reported to the
            // caller.
            ColumnFlowModeEnum sourceMode = mode;
            RampControl ramp = source.GetRamp(channel, ref sourceMode);
            // The column's pressure program is used only when the source has none.
            if (ramp == null && cm != null && cm.Setpoints != null)
            {
                ramp = cm.Setpoints.Pressure;
            }
            return ramp;
        }

        public void SetRamp(RampControl ramp, int column, GCGasSource source, int channel, ColumnFlowModeEnum mode)
        {
            // This mirrors GetRamp. In a flow mode, the ramp goes only into the column's flow
            // program and the source is left untouched.
            ColumnMethod cm = MethodAt(column);
            if (cm != null && cm.Setpoints != null)
            {
                cm.Setpoints.FlowMode = mode;
                if (mode.IsFlowControl())
                {
                    cm.Setpoints.Flow = ramp;
                    return;
                }
                cm.Setpoints.Pressure = ramp;
            }
            // In a pressure mode, the source also receives the ramp and mode. If the column has no
            // setpoints, only the source does.
            if (source != null)
            {
                source.SetRamp(ramp, channel, mode);
            }
        }

        /// <summary>True if the column's control mode is a flow mode.</summary>
        public bool DoesFlowControl(int column, GCGasSource source, int channel)
        {
            // Starts from pressure control, so a column with no setpoints and no source-side
            // program reads as pressure-controlled.
            ColumnFlowModeEnum mode = ColumnFlowModeEnum.PressureConstant;
            GetRamp(column, source, channel, ref mode);
            return mode.IsFlowControl();
        }

        /// <summary>Lowest of the defined columns' maximum temperatures (oven limit).</summary>
        public double MinimumColumnMaxTemp()
        {
            // Only defined, oven-heated columns with a positive limit count. Example: oven columns
            // rated 325 and 350 give 325. With none, the GC's maximum oven temperature is
            // returned.
            double min = double.MaxValue;
            foreach (GC_ColumnInfo info in ColumnConfiguration)
            {
                if (GCColumn.IsColumnDefined(info) && info.HeaterID == ThermalZoneID.Oven && info.ColumnMaxTemp > 0)
                {
                    min = Math.Min(min, info.ColumnMaxTemp);
                }
            }
            return min == double.MaxValue ? m_gc.MaximumOvenMaxTemperature() : min;
        }

        /// <summary>Highest minimum temperature of the defined columns (none: the oven minimum).</summary>
        public double MaximumColumnMinTemp()
        {
            // Returns the oven minimum for every configuration; no column is consulted.
            return m_gc.OvenMinTemperature;
        }

        /// <summary>Re-reads which sources feed each column after the configuration changed.</summary>
        public void UpdateSources()
        {
            // Only grows the method array to match the configuration; it never shrinks it.
            // Example: 4 configured columns and 2 methods give a new array of 4, keeping methods 0
            // and 1 and building new ones for 2 and 3. An array that is already long enough is
            // left as it is, even if it has null entries.
            ColumnMethod[] methods = m_gc.GCMethod.Column;
            GC_ColumnInfo[] infos = ColumnConfiguration;
            if (methods == null || methods.Length < infos.Length)
            {
                ColumnMethod[] grown = new ColumnMethod[infos.Length];
                for (int i = 0; i < grown.Length; i++)
                {
                    grown[i] = (methods != null && i < methods.Length && methods[i] != null) ? methods[i] : GasChromatograph.NewColumnMethod(i);
                }
                m_gc.GCMethod.Column = grown;
            }
        }

        /// <summary>
        /// Checks that no column path loops back to its start (column i's outlet feeding,
        /// through other columns, column i's inlet). Returns an error text or null.
        /// </summary>
        public string EvaluateCircularity(GC_ColumnInfo[] infos)
        {
            if (infos == null)
            {
                return null;
            }
            // Each defined column is used in turn as a start, and the walk follows its outlet to
            // the first defined column whose inlet is at that connection.
            for (int start = 0; start < infos.Length; start++)
            {
                if (!GCColumn.IsColumnDefined(infos[start]))
                {
                    continue;
                }
                HashSet<int> seen = new HashSet<int>();
                int current = start;
                // The seen set stops loops that do not pass through the start, such as 0→1→2→1,
                // without reporting them; only a return to the start is an error.
                while (current >= 0 && seen.Add(current))
                {
                    PneumaticConnectionEnum outlet = infos[current].OutletConnection;
                    int next = -1;
                    for (int j = 0; j < infos.Length; j++)
                    {
                        // A connection whose enum value is below CONNECTION_INLET_AUX_1 never
                        // links two columns. When several columns share the inlet, only the first
                        // one found is followed.
                        if (j != current && GCColumn.IsColumnDefined(infos[j]) && infos[j].InletConnection == outlet
                            && outlet >= PneumaticConnectionEnum.CONNECTION_INLET_AUX_1)
                        {
                            next = j;
                            break;
                        }
                    }
                    if (next == start)
                    {
                        // Example: column 0 runs aux1→aux2 and column 1 runs aux2→aux1, so the
                        // walk from 0 reaches 1 and then 0 again, and the text names the start
                        // column as COLUMN 1.
                        return string.Format("{0} {1}", u18N.COLUMN, start + 1);
                    }
                    current = next;
                }
            }
            return null;
        }

        /// <summary>A column's dimensions as a line of text.</summary>
        public string FormatColumn(GC_ColumnInfo info)
        {
            if (info == null)
            {
                return string.Empty;
            }
            // The name falls back to the type. Trim removes the leading space left when both are
            // empty.
            return string.Format("{0} {1} x {2} x {3}",
                string.IsNullOrEmpty(info.Name) ? info.Type : info.Name,
                Units.RawToFormat(FlowEngine.ColumnLength(info), UnitsTypes.LongLengths, true),
                Units.RawToFormat(FlowEngine.ColumnDiameter(info), UnitsTypes.ShortLengths, true),
                Units.RawToFormat(info.FilmThickness, UnitsTypes.ShortLengths, true)).Trim();
        }

        public string FormatColumn(int column)
        {
            return FormatColumn(InfoAt(column));
        }

        /// <summary>Where a column starts and ends.</summary>
        public string FormatConnections(int column)
        {
            GC_ColumnInfo info = InfoAt(column);
            if (info == null)
            {
                return string.Empty;
            }
            return string.Format("{0} -> {1}", ConnectionName(info.InletConnection, true), ConnectionName(info.OutletConnection, false));
        }

        private string ConnectionName(PneumaticConnectionEnum conn, bool inlet)
        {
            // The cast gives both branches of the conditional a common type. A connection with no
            // owning module is shown by its enum name.
            GCComponent c = inlet ? (GCComponent)m_gc.Source(conn) : m_gc.Outlet(conn);
            return c == null ? conn.ToString() : c.Name;
        }

        /// <summary>How and when a column was calibrated (empty if it was not).</summary>
        public string SummarizeCalibration(GC_ColumnInfo info)
        {
            // None and NotCalibrated give an empty string. Other modes give the mode name, then
            // the calculated length for Length or Both, the calculated diameter for Diameter or
            // Both, then the short calibration date; NoDB prints only the mode and date.
            if (info == null || info.CalibrationMode == CalibrationModeID.None || info.CalibrationMode == CalibrationModeID.NotCalibrated)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(info.CalibrationMode.ToString());
            if (info.CalibrationMode == CalibrationModeID.Length || info.CalibrationMode == CalibrationModeID.Both)
            {
                sb.Append(' ').Append(Units.RawToFormat(info.CalculatedLength, UnitsTypes.LongLengths, true));
            }
            if (info.CalibrationMode == CalibrationModeID.Diameter || info.CalibrationMode == CalibrationModeID.Both)
            {
                sb.Append(' ').Append(Units.RawToFormat(info.CalculatedDiameter, UnitsTypes.ShortLengths, true));
            }
            sb.Append(' ').Append(info.CalibrationDateTime.ToShortDateString());
            return sb.ToString();
        }

        /// <summary>The column database's calibration mode for a configured column's.</summary>
        public static DBCalibrationMode ToDatabase(CalibrationModeID mode)
        {
            // NotCalibrated and any unlisted mode map to None, so a round trip through
            // FromDatabase turns NotCalibrated into None.
            switch (mode)
            {
                case CalibrationModeID.Length: return DBCalibrationMode.Length;
                case CalibrationModeID.Diameter: return DBCalibrationMode.Diameter;
                case CalibrationModeID.Both: return DBCalibrationMode.Both;
                case CalibrationModeID.NoDB: return DBCalibrationMode.NoDB;
                default: return DBCalibrationMode.None;
            }
        }

        public static CalibrationModeID FromDatabase(DBCalibrationMode mode)
        {
            switch (mode)
            {
                case DBCalibrationMode.Length: return CalibrationModeID.Length;
                case DBCalibrationMode.Diameter: return CalibrationModeID.Diameter;
                case DBCalibrationMode.Both: return CalibrationModeID.Both;
                case DBCalibrationMode.NoDB: return CalibrationModeID.NoDB;
                default: return CalibrationModeID.None;
            }
        }

        /// <summary>A column-database record for a configured column.</summary>
        public ColumnEx MakeColumn(GC_ColumnInfo info)
        {
            // A null info gives a record with the new object's default values. The GC serial
            // number comes from the instrument, not from the column.
            ColumnEx column = new ColumnEx();
            if (info == null)
            {
                return column;
            }
            column.Name = info.Name;
            column.Type = info.Type;
            column.SerialNumber = info.SerialNumber;
            column.GCSerialNumber = m_gc.GCSerialNumber;
            column.NominalLength = info.NominalLength;
            column.NominalDiameter = info.NominalDiameter;
            column.FilmThickness = info.FilmThickness;
            column.MaxTemperature = info.ColumnMaxTemp;
            column.ActualLength = info.CalculatedLength;
            column.ActualDiameter = info.CalculatedDiameter;
            column.CalibrationMode = ToDatabase(info.CalibrationMode);
            column.CalibrationDateTime = info.CalibrationDateTime;
            // Locked counts only when LockedSpecified is also set.
            column.Locked = info.LockedSpecified && info.Locked;
            return column;
        }

        /// <summary>Copies a column-database record into a column configuration.</summary>
        public void SetColInfo(ColumnEx column, GC_ColumnInfo info)
        {
            if (column == null || info == null)
            {
                return;
            }
            // Connections and heater are not touched. Present is forced true, but the column is
            // still undefined if the record's nominal length or diameter is zero.
            info.Present = true;
            info.Name = column.Name;
            info.Type = column.Type;
            info.SerialNumber = column.SerialNumber;
            info.NominalLength = column.NominalLength;
            info.NominalDiameter = column.NominalDiameter;
            info.FilmThickness = column.FilmThickness;
            info.ColumnMaxTemp = column.MaxTemperature;
            info.CalculatedLength = column.ActualLength;
            info.CalculatedDiameter = column.ActualDiameter;
            info.CalibrationMode = FromDatabase(column.CalibrationMode);
            info.CalibrationDateTime = column.CalibrationDateTime;
            info.Locked = column.Locked;
            info.LockedSpecified = true;
        }

        /// <summary>
        /// An out-of-range index does nothing, because InfoAt gives null.
        /// </summary>
        public void SetColInfo(ColumnEx column, int index)
        {
            SetColInfo(column, InfoAt(index));
        }

        /// <summary>Installs a catalogue model (uncalibrated) in a column position.</summary>
        public void SetColInfo(ColumnDescriptionEx description, int index)
        {
            GC_ColumnInfo info = InfoAt(index);
            if (description == null || info == null)
            {
                return;
            }
            // Like SetColInfo above, this leaves the connections and heater unchanged. Lock state
            // and calibration date are also left as they were.
            info.Present = true;
            info.Name = description.Name;
            info.Type = description.Type;
            // A catalogue model has no serial number, and its calculated dimensions start equal to
            // the nominal ones, with no calibration.
            info.SerialNumber = string.Empty;
            info.NominalLength = description.NominalLength;
            info.NominalDiameter = description.NominalDiameter;
            info.FilmThickness = description.FilmThickness;
            info.ColumnMaxTemp = description.MaxTemperature;
            info.CalculatedLength = description.NominalLength;
            info.CalculatedDiameter = description.NominalDiameter;
            info.CalibrationMode = CalibrationModeID.None;
        }
    }
}
