using System;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Open-tube column flow calculations (compressible Poiseuille flow).
    /// Units are those of the raw values: gauge pressures in dyn/cm², temperature in °C, length,
    /// diameter and film thickness in m, flow in mL/min at NTP (25 °C, 1 atm), velocity (the
    /// average linear velocity) in cm/s and holdup time in min. A gauge pressure plus the ambient
    /// pressure (PNTP unless given) is the absolute pressure. The gas flows through the diameter
    /// less twice the film thickness.
    /// </summary>
    public class FlowEngine
    {
        /// <summary>one standard atmosphere in raw units (dyn/cm²)</summary>
        public const double PNTP = 1013250.0;

        /// <summary>reference temperature of NTP flows, K</summary>
        private const double TNTP = 298.15;

        /// <summary>
        /// What a calibration adjusts: the length (Speed) or the inner diameter (Diameter).
        /// </summary>
        public enum CalibrationMode { Speed, Diameter }

        /// <summary>
        /// Gas viscosity in Pa·s at a temperature in °C: η = η0 (T / 273.15 K)^ξ.
        /// </summary>
        public static double Viscosity(double T, GasType gas)
        {
            double eta0, xi;    // µPa·s at 273.15 K, exponent
            switch (gas)
            {
                case GasType.Hydrogen: eta0 = 8.40; xi = 0.680; break;
                case GasType.Nitrogen: eta0 = 16.63; xi = 0.738; break;
                case GasType.Argon: eta0 = 21.00; xi = 0.820; break;
                case GasType.Air: eta0 = 17.16; xi = 0.742; break;
                case GasType.CO2: eta0 = 13.73; xi = 0.930; break;
                case GasType.Methane: eta0 = 10.26; xi = 0.870; break;
                default: eta0 = 18.63; xi = 0.696; break;   // helium
            }
            return eta0 * 1e-6 * Math.Pow((T + 273.15) / 273.15, xi);
        }

        // absolute pressure in Pa from a raw gauge pressure
        private static double Pa(double pg, double pamb) { return (pg + pamb) * 0.1; }

        // outlet flow at column temperature and outlet pressure, m³/s
        private static double OutletFlow(double pi, double po, double T, double L, double r, GasType gas)
        {
            return Math.PI * Math.Pow(r, 4) * (pi * pi - po * po) / (16.0 * Viscosity(T, gas) * L * po);
        }

        // average linear velocity, m/s
        private static double Velocity(double pi, double po, double T, double L, double r, GasType gas)
        {
            double uo = r * r * (pi * pi - po * po) / (16.0 * Viscosity(T, gas) * L * po);
            double P = pi / po;
            double j = (P == 1.0) ? 1.0 : 1.5 * (P * P - 1.0) / (P * P * P - 1.0);
            return uo * j;
        }

        // NTP flow in mL/min from an outlet flow in m³/s
        private static double ToNTP(double fo, double po, double T)
        {
            return fo * (po / (PNTP * 0.1)) * (TNTP / (T + 273.15)) * 6e7;
        }

        /// <summary>average linear velocity, cm/s</summary>
        public static double ColumnVelocity(double PGin, double PGout, double T, double L, double D, double t, GasType gas)
        {
            return 100.0 * Velocity(Pa(PGin, PNTP), Pa(PGout, PNTP), T, L, (D - 2 * t) / 2, gas);
        }

        /// <summary>holdup (dead) time, min</summary>
        public static double ColumnHoldup(double PGin, double PGout, double T, double L, double D, double t, GasType gas)
        {
            return L / Velocity(Pa(PGin, PNTP), Pa(PGout, PNTP), T, L, (D - 2 * t) / 2, gas) / 60.0;
        }

        /// <summary>column flow, mL/min at NTP</summary>
        public static double ColumnFlow(double PGin, double PGout, double T, double L, double D, double t, GasType gas)
        {
            double po = Pa(PGout, PNTP);
            return ToNTP(OutletFlow(Pa(PGin, PNTP), po, T, L, (D - 2 * t) / 2, gas), po, T);
        }

        /// <summary>inlet gauge pressure that gives the flow F (mL/min at NTP)</summary>
        public static double ColumnPressure(double F, double PGout, double T, double L, double D, double t, GasType gas)
        {
            double po = Pa(PGout, PNTP);
            double r = (D - 2 * t) / 2;
            double fo = F / 6e7 / (po / (PNTP * 0.1)) / (TNTP / (T + 273.15));
            double pi = Math.Sqrt(po * po + fo * 16.0 * Viscosity(T, gas) * L * po / (Math.PI * Math.Pow(r, 4)));
            return pi * 10.0 - PNTP;
        }

        /// <summary>inlet gauge pressure that gives the average velocity v (cm/s), by bisection</summary>
        public static double PressureFromVelocity(double v, double PGout, double T, double L, double D, double t, GasType gas)
        {
            double po = Pa(PGout, PNTP);
            double r = (D - 2 * t) / 2;
            double target = v / 100.0;
            if (!(target > 0)) { return PGout; }
            double lo = po, hi = 2 * po;
            while (Velocity(hi, po, T, L, r, gas) < target && hi < 1e12) { lo = hi; hi *= 2; }
            for (int i = 0; i < 200 && (hi - lo) > 1e-9 * hi; i++)
            {
                double mid = (lo + hi) / 2;
                if (Velocity(mid, po, T, L, r, gas) < target) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2 * 10.0 - PNTP;
        }

        /// <summary>column diameter (m) that gives the flow F at the stated pressures</summary>
        public static double DiameterFromFlow(double PGin, double PGout, double T, double F, double L, double t, GasType gas)
        {
            double pi = Pa(PGin, PNTP), po = Pa(PGout, PNTP);
            double fo = F / 6e7 / (po / (PNTP * 0.1)) / (TNTP / (T + 273.15));
            double r4 = fo * 16.0 * Viscosity(T, gas) * L * po / (Math.PI * (pi * pi - po * po));
            return 2 * Math.Pow(r4, 0.25) + 2 * t;
        }

        /// <summary>column length (m) that gives the flow F at the stated pressures</summary>
        public static double LengthFromFlow(double PGin, double PGout, double T, double F, double D, double t, GasType gas)
        {
            double pi = Pa(PGin, PNTP), po = Pa(PGout, PNTP);
            double fo = F / 6e7 / (po / (PNTP * 0.1)) / (TNTP / (T + 273.15));
            double r = (D - 2 * t) / 2;
            return Math.PI * Math.Pow(r, 4) * (pi * pi - po * po) / (16.0 * Viscosity(T, gas) * fo * po);
        }

        /// <summary>
        /// Compute the diameter and length to achieve given velocity, flow and Holdup values.
        /// A measured holdup time (min) is matched if given, else a measured flow (mL/min at NTP);
        /// Speed mode adjusts the length, Diameter mode the inner diameter.
        /// </summary>
        /// <returns>True if calibration could be achieved.
        /// False means that the column size was limited (to half or twice the stated size) or
        /// that nothing could be calculated.</returns>
        public static bool CalibrateColumn(out double calL, out double calD, double PGin, double PGout, double T, double L, double D, double t, GasType gas, double Pamb, double measuredFlow, double measuredHoldup, CalibrationMode mode)
        {
            calL = L;
            calD = D;
            double pi = Pa(PGin, Pamb), po = Pa(PGout, Pamb);
            double r = (D - 2 * t) / 2;
            if (!(L > 0) || !(r > 0) || !(pi > po) || !(po > 0)) { return false; }

            // holdup grows with L² and falls with r²; flow falls with L and grows with r⁴
            double ratio;
            if (measuredHoldup > 0)
            {
                double holdup = L / Velocity(pi, po, T, L, r, gas) / 60.0;
                ratio = (mode == CalibrationMode.Speed) ? Math.Sqrt(measuredHoldup / holdup) : Math.Sqrt(holdup / measuredHoldup);
            }
            else if (measuredFlow > 0)
            {
                double flow = ToNTP(OutletFlow(pi, po, T, L, r, gas), po, T);
                ratio = (mode == CalibrationMode.Speed) ? flow / measuredFlow : Math.Pow(measuredFlow / flow, 0.25);
            }
            else
            {
                return false;
            }
            if (double.IsNaN(ratio) || double.IsInfinity(ratio)) { return false; }

            bool limited = false;
            if (ratio > 2.0) { ratio = 2.0; limited = true; }
            if (ratio < 0.5) { ratio = 0.5; limited = true; }
            if (mode == CalibrationMode.Speed)
                calL = L * ratio;
            else
                calD = 2 * r * ratio + 2 * t;
            return !limited;
        }
    }
}
