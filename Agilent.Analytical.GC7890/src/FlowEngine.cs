namespace Agilent.Analytical.GC7890
{
    using UIShared = Agilent.Analytical.UIShared;
    using WSGasID = Agilent.Analytical.WS7890.Client.GasID;
    using UIWSGC_ColumnInfo = Agilent.Analytical.WS7890.Client.GC_ColumnInfo;

    /// <summary>
    /// GC7890-specific Flow Engine: converts between UIShared flow engine types and WS7890 types.
    /// </summary>
    public class FlowEngine : UIShared.FlowEngine
    {
        public static UIShared.GasType UIWSGas(WSGasID id)
        {
            // Any WSGasID not listed here, including Unknown, becomes UIShared.GasType.Unknown. A
            // new service gas therefore degrades quietly instead of throwing.
            switch (id)
            {
                case WSGasID.Air: return UIShared.GasType.Air;
                case WSGasID.Helium: return UIShared.GasType.Helium;
                case WSGasID.Hydrogen: return UIShared.GasType.Hydrogen;
                case WSGasID.Nitrogen: return UIShared.GasType.Nitrogen;
                case WSGasID.Argon: return UIShared.GasType.Argon;
                case WSGasID.CO2: return UIShared.GasType.CO2;
                case WSGasID.Methane: return UIShared.GasType.Methane;
                default: return UIShared.GasType.Unknown;
            }
        }
        /// <summary>
        /// This is the reverse of the mapping above, and the two cases must stay in step. Any
        /// GasType without a case here is sent to the service as WSGasID.Unknown.
        /// </summary>
        public static WSGasID UIWSGas(UIShared.GasType id)
        {
            switch (id)
            {
                case UIShared.GasType.Air: return WSGasID.Air;
                case UIShared.GasType.Argon: return WSGasID.Argon;
                case UIShared.GasType.CO2: return WSGasID.CO2;
                case UIShared.GasType.Helium: return WSGasID.Helium;
                case UIShared.GasType.Hydrogen: return WSGasID.Hydrogen;
                case UIShared.GasType.Methane: return WSGasID.Methane;
                case UIShared.GasType.Nitrogen: return WSGasID.Nitrogen;
                default: return WSGasID.Unknown;
            }
        }
        /// <summary>
        /// Compute the column length from an info block.
        /// </summary>
        /// <remarks>This is the function that describes how we merge
        ///          calibrated parameters with nominal ones.
        ///          That is, if we have been calibrated we use those parameters.
        ///          If not we use the nominal ones.
        ///          This allows the rest of the code to ignore the effects
        ///          of nominal and calibrated parameters.</remarks>
        public static double ColumnLength(UIWSGC_ColumnInfo info)
        {
            // Only the Length and Both modes allow a calculated length. Under Diameter mode the
            // length stays nominal even when CalculatedLength is set.
            if ((info.CalibrationMode == Agilent.Analytical.WS7890.Client.CalibrationModeID.Length) ||
                (info.CalibrationMode == Agilent.Analytical.WS7890.Client.CalibrationModeID.Both))
            {
                // A calibration mode alone is not enough; a calculated length of zero or less
                // falls back to nominal. For example, mode Both with CalculatedLength 0 and
                // NominalLength 30 gives 30.
                if (info.CalculatedLength > 0)
                {
                    return info.CalculatedLength;
                }
            }
            return info.NominalLength;
        }

        /// <summary>
        /// Compute the column diameter from an info block.
        /// </summary>
        /// <remarks>This is the function that describes how we merge
        ///          calibrated parameters with nominal ones.
        ///          That is, if we have been calibrated we use those parameters.
        ///          If not we use the nominal ones.
        ///          This allows the rest of the code to ignore the effects
        ///          of nominal and calibrated parameters.</remarks>
        public static double ColumnDiameter(UIWSGC_ColumnInfo info)
        {
            // Only the Diameter and Both modes allow a calculated diameter.
            if ((info.CalibrationMode == Agilent.Analytical.WS7890.Client.CalibrationModeID.Diameter) ||
                (info.CalibrationMode == Agilent.Analytical.WS7890.Client.CalibrationModeID.Both))
            {
                // As with length, a calculated diameter of zero or less is ignored in favour of
                // NominalDiameter.
                if (info.CalculatedDiameter > 0)
                {
                    return info.CalculatedDiameter;
                }
            }
            return info.NominalDiameter;
        }

        /// <summary>
        /// Compute the column velocity using the values in an info.
        /// </summary>
        public static double ColumnVelocity(double PGin, double PGout, double T, UIWSGC_ColumnInfo info, WSGasID gas)
        {
            // Length and diameter go through ColumnLength and ColumnDiameter, so a calibrated
            // column is computed with its calibrated size. Film thickness has no calibrated form
            // and is always taken as stated.
            return ColumnVelocity(PGin, PGout, T,
                    ColumnLength(info),
                    ColumnDiameter(info),
                    info.FilmThickness, gas);
        }

        /// <summary>
        /// Compute the column velocity using the given values
        /// </summary>
        public static double ColumnVelocity(double PGin, double PGout, double T, double L, double D, double t, WSGasID gas)
        {
            // Converting the gas makes this call bind to the inherited overload that takes
            // UIShared.GasType. Passing the WSGasID through unconverted would pick this same
            // overload again and recurse without end. The same holds for every WSGasID wrapper
            // below.
            return ColumnVelocity(PGin, PGout, T, L, D, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the column holdup time using the values in an info.
        /// </summary>
        public static double ColumnHoldup(double PGin, double PGout, double T, UIWSGC_ColumnInfo info, WSGasID gas)
        {
            // Holdup uses the same merged length and diameter as velocity and flow. A calibrated
            // column therefore gives consistent results across all of these calculations.
            return ColumnHoldup(PGin, PGout, T,
                    ColumnLength(info),
                    ColumnDiameter(info),
                    info.FilmThickness, gas);
        }

        /// <summary>
        /// Compute the column holdup time using the given values.
        /// </summary>
        public static double ColumnHoldup(double PGin, double PGout, double T, double L, double D, double t, WSGasID gas)
        {
            return ColumnHoldup(PGin, PGout, T, L, D, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the column flow using the values in an info.
        /// </summary>
        public static double ColumnFlow(double PGin, double PGout, double T, UIWSGC_ColumnInfo info, WSGasID gas)
        {
            return ColumnFlow(PGin, PGout, T,
                    ColumnLength(info),
                    ColumnDiameter(info),
                    info.FilmThickness, gas);
        }

        /// <summary>
        /// Compute the column flow using the given values.
        /// </summary>
        public static double ColumnFlow(double PGin, double PGout, double T, double L, double D, double t, WSGasID gas)
        {
            return ColumnFlow(PGin, PGout, T, L, D, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the diameter from flow and stated values.
        /// </summary>
        public static double DiameterFromFlow(double PGin, double PGout, double T, double F, double L, double t, WSGasID gas)
        {
            return DiameterFromFlow(PGin, PGout, T, F, L, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the length from flow and stated values.
        /// </summary>
        public static double LengthFromFlow(double PGin, double PGout, double T, double F, double D, double t, WSGasID gas)
        {
            return LengthFromFlow(PGin, PGout, T, F, D, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the column pressure using the values in an info.
        /// </summary>
        public static double ColumnPressure(double F, double PGout, double T, UIWSGC_ColumnInfo info, WSGasID gas)
        {
            // The pressure overloads take flow or velocity in place of inlet pressure, but merge
            // the column size in the same way.
            return ColumnPressure(F, PGout, T,
                    ColumnLength(info),
                    ColumnDiameter(info),
                    info.FilmThickness, gas);
        }

        /// <summary>
        /// Compute the column pressure using the given values.
        /// </summary>
        public static double ColumnPressure(double F, double PGout, double T, double L, double D, double t, WSGasID gas)
        {
            return ColumnPressure(F, PGout, T, L, D, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the column pressure from velocity using the values in an info.
        /// </summary>
        public static double PressureFromVelocity(double v, double PGout, double T, UIWSGC_ColumnInfo info, WSGasID gas)
        {
            return PressureFromVelocity(v, PGout, T,
                    ColumnLength(info),
                    ColumnDiameter(info),
                    info.FilmThickness, gas);
        }

        /// <summary>
        /// Compute the column pressure from velocity and stated values.
        /// </summary>
        public static double PressureFromVelocity(double v, double PGout, double T, double L, double D, double t, WSGasID gas)
        {
            return PressureFromVelocity(v, PGout, T, L, D, t, UIWSGas(gas));
        }

        /// <summary>
        /// Compute the diameter and length to achieve given velocity, flow and Holdup values.
        /// </summary>
        /// <returns>True if calibration could be achieved.
        /// False means that the column size was limited.</returns>
        public static bool CalibrateColumn(out double calL, out double calD, double PGin, double PGout, double T, double L, double D, double t, WSGasID gasID, double Pamb, double measuredFlow, double measuredHoldup, CalibrationMode mode)
        {
            // calL and calD are assigned by the inherited CalibrateColumn. A false result still
            // returns values, but they are held at the engine's size limit.
            return CalibrateColumn(out calL, out calD, PGin, PGout, T, L, D, t, UIWSGas(gasID), Pamb, measuredFlow, measuredHoldup, mode);
        }
    }
}
