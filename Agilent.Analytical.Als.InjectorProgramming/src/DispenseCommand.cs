/*
 * Models one DISP step of a sampler program as typed fields that convert to and from the
 * instrument text. Text comes in through the string constructor or the Command setter, both of
 * which call ParseCommandString, and goes out through the Command getter. Unset optional fields
 * are held as int.MaxValue (NaN for the offset) and map to empty text in both directions.
 * DisplayString and GetDetailedDisplayString turn the stored percentages, tenths and speed codes
 * into microliters, millimeters and µL/min using the syringe volume of the step's tower, and
 * CommandChannel routes the step to that same tower.
 */
using System;
using System.Globalization;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Draws liquid from one turret position into the syringe and dispenses it into another.
    ///
    /// DISP {Tower},{From},{To},{Volume},{Offset},{DrawSpeed},{DispenseSpeed},{ViscosityDelay},{AirGap}
    ///
    /// {From} and {To} are numerical turret positions ("A"/"B" for the wash groups). {Volume} and
    /// {AirGap} are in percent of the syringe capacity, {Offset} in tenths of millimeters, the
    /// speeds are instrument speed codes and the delay is in seconds. Every field after {To} is
    /// optional and left empty when unset (int.MaxValue, or NaN for the offset).
    /// </summary>
    public class DispenseCommand : SamplerCommandBase
    {
        #region Members
        /// <summary>
        /// Tower selects the command channel and also which tower's syringe volume scales Volume,
        /// AirGap and the speeds in the display strings.
        /// </summary>
        private TowerLocation m_paramTower;
        private TurretPosition m_paramFrom;
        private TurretPosition m_paramTo;
        /// <summary>
        /// Volume and AirGap are percentages of syringe capacity; int.MaxValue marks them unset, as
        /// it does for the speed and delay fields below.
        /// </summary>
        private int m_paramVolume;
        /// <summary>
        /// Offset is in tenths of a millimeter; because it is a double, NaN rather than
        /// int.MaxValue marks it unset.
        /// </summary>
        private double m_paramOffset;
        private int m_paramDrawSpeed;
        private int m_paramDispenseSpeed;
        private int m_paramViscosityDelay;
        private int m_paramAirGap;
        /// <summary>
        /// True for a command built from scratch, false once text has been parsed into it.
        /// </summary>
        private bool m_paramNewCommand;
        #endregion

        #region Constructors
        public DispenseCommand()
        {
            m_verb = "DISP";
            m_paramTower = TowerLocation.FR;
            m_paramFrom = TurretPosition.T_Sample1;
            m_paramTo = TurretPosition.T_Sample2;
            // Every optional field starts unset, so Command writes it as an empty field until a
            // value is assigned.
            m_paramVolume = int.MaxValue;
            m_paramOffset = double.NaN;
            m_paramDrawSpeed = int.MaxValue;
            m_paramDispenseSpeed = int.MaxValue;
            m_paramViscosityDelay = int.MaxValue;
            m_paramAirGap = int.MaxValue;
            m_paramNewCommand = true;
        }

        /// <summary>
        /// Used by Clone; after the base copy, each DISP field is copied from src.
        /// </summary>
        public DispenseCommand(DispenseCommand src)
            : base(src)
        {
            m_paramTower = src.m_paramTower;
            m_paramFrom = src.m_paramFrom;
            m_paramTo = src.m_paramTo;
            m_paramVolume = src.m_paramVolume;
            m_paramOffset = src.m_paramOffset;
            m_paramDrawSpeed = src.m_paramDrawSpeed;
            m_paramDispenseSpeed = src.m_paramDispenseSpeed;
            m_paramViscosityDelay = src.m_paramViscosityDelay;
            m_paramAirGap = src.m_paramAirGap;
            m_paramNewCommand = src.m_paramNewCommand;
        }

        /// <summary>
        /// The text is parsed over the defaults set by this(), so malformed text throws from
        /// ParseCommandString.
        /// </summary>
        public DispenseCommand(string commandString)
            : this()
        {
            ParseCommandString(commandString);
        }
        #endregion

        #region Properties
        public TowerLocation Tower
        {
            get { return m_paramTower; }
            set { m_paramTower = value; }
        }
        public TurretPosition From
        {
            get { return m_paramFrom; }
            set { m_paramFrom = value; }
        }
        public TurretPosition To
        {
            get { return m_paramTo; }
            set { m_paramTo = value; }
        }
        public int Volume
        {
            get { return m_paramVolume; }
            set { m_paramVolume = value; }
        }
        public double Offset
        {
            get { return m_paramOffset; }
            set { m_paramOffset = value; }
        }
        public int DrawSpeed
        {
            get { return m_paramDrawSpeed; }
            set { m_paramDrawSpeed = value; }
        }
        public int DispenseSpeed
        {
            get { return m_paramDispenseSpeed; }
            set { m_paramDispenseSpeed = value; }
        }
        public int ViscosityDelay
        {
            get { return m_paramViscosityDelay; }
            set { m_paramViscosityDelay = value; }
        }
        public int AirGap
        {
            get { return m_paramAirGap; }
            set { m_paramAirGap = value; }
        }
        public bool NewCommand
        {
            get { return m_paramNewCommand; }
            set { m_paramNewCommand = value; }
        }
        #endregion

        #region Functions
        /// <summary>
        /// The wash-group letters A and B map to their enum members. Any other text goes to
        /// Enum.Parse, which accepts a member name or a number and throws ArgumentException for
        /// anything else.
        /// </summary>
        private static TurretPosition ParsePosition(string param)
        {
            if (param == "A")
                return TurretPosition.T_A_Washes;
            if (param == "B")
                return TurretPosition.T_B_Washes;
            return (TurretPosition)Enum.Parse(typeof(TurretPosition), param);
        }

        /// <summary>
        /// Null or empty text becomes the int.MaxValue sentinel; non-numeric text throws
        /// FormatException from int.Parse.
        /// </summary>
        private static int ParseOptional(string param)
        {
            return string.IsNullOrEmpty(param) ? int.MaxValue : int.Parse(param, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Inverse of ParseOptional: the sentinel becomes an empty field, so parsed text converts
        /// back to the same text.
        /// </summary>
        private static string FormatOptional(int value)
        {
            return value == int.MaxValue ? string.Empty : value.ToString(CultureInfo.InvariantCulture);
        }

        private void ParseCommandString(string commandString)
        {
            // Indices 0 to 8 follow the field order of the Command format string: tower, from, to,
            // volume, offset, draw speed, dispense speed, viscosity delay, air gap.
            string[] parameters = Utilities.ParseCommandString(commandString, m_verb, 9);
            // Fields are assigned in order, so if a later field fails to parse, the earlier ones
            // already hold their new values.
            m_paramTower = (TowerLocation)Enum.Parse(typeof(TowerLocation), parameters[0]);
            m_paramFrom = ParsePosition(parameters[1]);
            m_paramTo = ParsePosition(parameters[2]);
            m_paramVolume = ParseOptional(parameters[3]);
            m_paramOffset = string.IsNullOrEmpty(parameters[4]) ? double.NaN : double.Parse(parameters[4], CultureInfo.InvariantCulture);
            m_paramDrawSpeed = ParseOptional(parameters[5]);
            m_paramDispenseSpeed = ParseOptional(parameters[6]);
            m_paramViscosityDelay = ParseOptional(parameters[7]);
            m_paramAirGap = ParseOptional(parameters[8]);
            m_paramNewCommand = false;
        }

        private double SyringeVolume(AlsSamplePrepConfig config)
        {
            // FR uses the first tower entry; every other tower value uses the second.
            return (m_paramTower == TowerLocation.FR) ? config.Tower[0].SyringeVolume : config.Tower[1].SyringeVolume;
        }
        #endregion

        #region Overrides
        public override string Command
        {
            get
            {
                // An unset field leaves an empty slot between commas, so all nine positions stay
                // in place. InvariantCulture keeps the decimal point a dot, so an offset of 12.5
                // writes "12.5" and parses back the same on any locale.
                return string.Format(CultureInfo.InvariantCulture, "DISP {0},{1},{2},{3},{4},{5},{6},{7},{8}",
                    m_paramTower,
                    Utilities.TurretPositionString(m_paramFrom),
                    Utilities.TurretPositionString(m_paramTo),
                    FormatOptional(m_paramVolume),
                    double.IsNaN(m_paramOffset) ? string.Empty : m_paramOffset.ToString(CultureInfo.InvariantCulture),
                    FormatOptional(m_paramDrawSpeed),
                    FormatOptional(m_paramDispenseSpeed),
                    FormatOptional(m_paramViscosityDelay),
                    FormatOptional(m_paramAirGap));
            }
            set { ParseCommandString(value); }
        }

        public override string DisplayString
        {
            get
            {
                // Volume is a percentage of the syringe, so 50 on a 10 µL syringe shows 5. Without
                // a configuration the syringe size is unknown, so the method-value text is shown
                // instead.
                string volume = (m_paramVolume == int.MaxValue || m_alsConfig == null)
                    ? Resources.Str_Method_Value
                    : Convert.ToString(m_paramVolume * SyringeVolume(m_alsConfig) / 100.0);
                return string.Format(Resources.Display_DISP, volume,
                    Utilities.LocalizedTurretPosition(m_paramFrom),
                    Utilities.LocalizedTurretPosition(m_paramTo));
            }
        }

        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            double syrVolume = SyringeVolume(config);
            string volume = (m_paramVolume == int.MaxValue) ? Resources.Str_Method_Value
                : Convert.ToString(m_paramVolume * syrVolume / 100.0) + " " + GC7890.u18N.microLiters;
            // An offset of 25 (tenths of a millimeter) shows as 2.5 mm.
            string offset = double.IsNaN(m_paramOffset) ? Resources.Str_Method_Value
                : Convert.ToString(m_paramOffset / 10.0) + " " + GC7890.u18N.millimeter;
            // Speed codes convert as syringe volume × 6000 / code, rounded to an integer: a 10 µL
            // syringe at code 100 gives 600 µL/min. A code of 0 divides to infinity, which
            // Convert.ToInt32 rejects with OverflowException.
            string drawSpeed = (m_paramDrawSpeed == int.MaxValue) ? Resources.Str_Method_Value
                : Convert.ToString(Convert.ToInt32(syrVolume * 6000.0 / m_paramDrawSpeed)) + " " + Resources.Str_microliterspermin;
            string dispenseSpeed = (m_paramDispenseSpeed == int.MaxValue) ? Resources.Str_Method_Value
                : Convert.ToString(Convert.ToInt32(syrVolume * 6000.0 / m_paramDispenseSpeed)) + " " + Resources.Str_microliterspermin;
            string delay = (m_paramViscosityDelay == int.MaxValue) ? Resources.Str_Method_Value
                : m_paramViscosityDelay.ToString() + " " + GC7890.u18N.second;
            string airGap = (m_paramAirGap == int.MaxValue) ? Resources.Str_Method_Value
                : Convert.ToString(m_paramAirGap * syrVolume / 100.0) + " " + GC7890.u18N.microLiters;

            // Arguments follow the placeholder numbers of Display_DISP_Detailed, not the order in
            // which they appear in its text: the tower is {0}, the volume is {1}, and the three
            // newlines fill {2}, {5} and {8}.
            return string.Format(Resources.Display_DISP_Detailed,
                Utilities.LocalizedTowerLocation(m_paramTower),
                volume, Environment.NewLine,
                Utilities.LocalizedTurretPosition(m_paramFrom),
                Utilities.LocalizedTurretPosition(m_paramTo), Environment.NewLine,
                offset, airGap, Environment.NewLine,
                drawSpeed, dispenseSpeed, delay);
        }

        public override CommandChannel CommandChannel
        {
            get
            {
                // Tower values other than FR and BK have no channel and report Unknown.
                switch (m_paramTower)
                {
                    case TowerLocation.FR:
                        return CommandChannel.FrontTower;
                    case TowerLocation.BK:
                        return CommandChannel.BackTower;
                    default:
                        return CommandChannel.Unknown;
                }
            }
        }

        public override ISamplerCommand Clone()
        {
            // Clone goes through the copy constructor, so the clone can be edited without changing
            // this command.
            return new DispenseCommand(this);
        }
        #endregion
    }
}
