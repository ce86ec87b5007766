/*
 * Models a syringe wash step whose text form is "WASH" followed by nine comma-separated fields:
 * tower, source vial, wash count and six optional values. The optional integers use int.MaxValue
 * to mean "not given". Command writes that value back as an empty field, and
 * GetDetailedDisplayString shows it as the method value. The waste destination uses
 * CURR_WASTE_VIAL the same way. Text comes in through the string constructor or the Command
 * setter, both of which run ParseCommandString and clear NewCommand, while the detailed display
 * converts the raw values into physical units using the syringe volume of the matching tower in
 * the supplied configuration.
 */
using System;
using System.Globalization;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class WashCommand : SamplerCommandBase
    {
        #region Members
        /// <summary>
        /// The tower chooses both the config tower entry used for unit conversion and the command
        /// channel.
        /// </summary>
        private TowerLocation m_paramTower;
        /// <summary>
        /// Source wash vial; the parser maps the single letters "A" and "B" to T_A_Washes and
        /// T_B_Washes.
        /// </summary>
        private TurretPosition m_paramVial;
        private int m_paramWashCount;
        /// <summary>
        /// Waste destination; CURR_WASTE_VIAL stands for an omitted field and is written back as an
        /// empty one.
        /// </summary>
        private TurretPosition m_paramDestinationPosition;
        /// <summary>
        /// This field and the four below hold int.MaxValue when the matching text field was empty.
        /// </summary>
        private int m_paramVolume;
        private int m_paramOffset;
        private int m_paramDrawSpeed;
        private int m_paramDispenseSpeed;
        private int m_paramViscosityDelay;
        /// <summary>
        /// This is true for a command built by the default constructor and false once any text has
        /// been parsed into it; the copy constructor carries it over.
        /// </summary>
        private bool m_paramNewCommand;
        #endregion // Members

        #region Constructors
        /// <summary>
        /// The defaults are the front tower, the first sample vial, one wash, the current waste
        /// vial, and every optional value unset.
        /// </summary>
        public WashCommand()
        {
            m_verb = "WASH";
            m_paramTower = TowerLocation.FR;
            m_paramVial = TurretPosition.T_Sample1;
            m_paramWashCount = 1;
            m_paramDestinationPosition = TurretPosition.CURR_WASTE_VIAL;
            m_paramVolume = int.MaxValue;
            m_paramOffset = int.MaxValue;
            m_paramDrawSpeed = int.MaxValue;
            m_paramDispenseSpeed = int.MaxValue;
            m_paramViscosityDelay = int.MaxValue;
            m_paramNewCommand = true;
        }
        /// <summary>
        /// Every field is an enum, int or bool, so the copy shares no state with src.
        /// </summary>
        public WashCommand(WashCommand src) : base(src)
        {
            m_paramTower = src.m_paramTower;
            m_paramVial = src.m_paramVial;
            m_paramWashCount = src.m_paramWashCount;
            m_paramDestinationPosition = src.m_paramDestinationPosition;
            m_paramVolume = src.m_paramVolume;
            m_paramOffset = src.m_paramOffset;
            m_paramDrawSpeed = src.m_paramDrawSpeed;
            m_paramDispenseSpeed = src.m_paramDispenseSpeed;
            m_paramViscosityDelay = src.m_paramViscosityDelay;
            m_paramNewCommand = src.m_paramNewCommand;
        }
        /// <summary>
        /// This constructor must chain to this() so that m_verb is set before ParseCommandString
        /// hands it to the parser.
        /// </summary>
        public WashCommand(string commandString)
            : this()
        {
            ParseCommandString(commandString);
        }
        #endregion // Constructors

        #region Properties

        public TowerLocation Tower
        {
            get { return m_paramTower; }
            set { m_paramTower = value; }
        }

        public TurretPosition From
        {
            get { return m_paramVial; }
            set { m_paramVial = value; }
        }

        public int Washes
        {
            get { return m_paramWashCount; }
            set { m_paramWashCount = value; }
        }

        public TurretPosition To
        {
            get { return m_paramDestinationPosition; }
            set { m_paramDestinationPosition = value; }
        }

        public int Volume
        {
            get { return m_paramVolume; }
            set { m_paramVolume = value; }
        }

        public int Offset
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

        public bool NewCommand
        {
            get { return m_paramNewCommand; }
            set { m_paramNewCommand = value; }
        }
        #endregion // Properties

        #region Functions
        private void ParseCommandString(string commandString)
        {
            // Indexes 0 to 8 are read with no length check, so the parser's result must hold nine
            // entries, with empty strings for omitted optional fields.
            string[] parameters = Utilities.ParseCommandString(commandString, m_verb, 9);

            // Param 0 - Syringe/Tower
            m_paramTower = (TowerLocation)Enum.Parse(typeof(TowerLocation), parameters[0]);

            // Param 1 - From Acorn Wash Vial
            if (parameters[1] == "A")
            { m_paramVial = TurretPosition.T_A_Washes; }
            else if (parameters[1] == "B")
            { m_paramVial = TurretPosition.T_B_Washes; }
            else
            { m_paramVial = (TurretPosition)Enum.Parse(typeof(TurretPosition), parameters[1]); }

            // Param 2 - Wash Count
            m_paramWashCount = int.Parse(parameters[2], CultureInfo.InvariantCulture);

            // Param 3 - To Wast Vial (optional)
            if (string.IsNullOrEmpty(parameters[3]))
            {
                // An empty destination maps back to CURR_WASTE_VIAL, which Command writes as an
                // empty field, so the pair round-trips.
                m_paramDestinationPosition = TurretPosition.CURR_WASTE_VIAL;
            }
            else
            {
                // Enum.Parse accepts either a member name or a numeric string, so the integer that
                // Command writes here parses back to the same position. An unknown name throws an
                // ArgumentException.
                m_paramDestinationPosition = (TurretPosition)Enum.Parse(typeof(TurretPosition), parameters[3]);
            }

            // Param 4 - Volume (optional)
            if (string.IsNullOrEmpty(parameters[4]))
            {
                // An empty volume stores the int.MaxValue marker. A non-empty value is parsed with
                // the invariant culture and throws a FormatException on non-digits. Offset, the
                // two speeds and the delay below follow the same pattern.
                m_paramVolume = int.MaxValue;
            }
            else
            {
                m_paramVolume = int.Parse(parameters[4], CultureInfo.InvariantCulture);
            }

            // Param 5 - Offset (optional)
            if (string.IsNullOrEmpty(parameters[5]))
            {
                m_paramOffset = int.MaxValue;
            }
            else
            {
                m_paramOffset = int.Parse(parameters[5], CultureInfo.InvariantCulture);
            }

            // Param 6 - Draw Speed (optional)
            if (string.IsNullOrEmpty(parameters[6]))
            {
                m_paramDrawSpeed = int.MaxValue;
            }
            else
            {
                m_paramDrawSpeed = int.Parse(parameters[6], CultureInfo.InvariantCulture); ;
            }

            // Param 7 - Dispense Speed (optional)
            if (string.IsNullOrEmpty(parameters[7]))
            {
                m_paramDispenseSpeed = int.MaxValue;
            }
            else
            {
                m_paramDispenseSpeed = int.Parse(parameters[7], CultureInfo.InvariantCulture);
            }

            // Param 8 - Viscosity Delay (optional)
            if (string.IsNullOrEmpty(parameters[8]))
            {
                m_paramViscosityDelay = int.MaxValue;
            }
            else
            {
                m_paramViscosityDelay = int.Parse(parameters[8], CultureInfo.InvariantCulture);
            }

            // This flag is cleared last, so it stays true if a parse above throws partway through,
            // though earlier fields may already hold new values.
            m_paramNewCommand = false;
        }
        #endregion // Functions

        #region Overrides

        public override string Command
        {
            get
            {
                // If the values are equal to int.MaxValue replace with empty string.

                string volume;
                // The marker becomes an empty field and any other value is written as its digits.
                // For example, a volume of 50 writes "50" and int.MaxValue writes "".
                if (m_paramVolume.Equals(int.MaxValue))
                    volume = string.Empty;
                else
                    volume = m_paramVolume.ToString();

                string offset;
                if (m_paramOffset.Equals(int.MaxValue))
                    offset = string.Empty;
                else
                    offset = m_paramOffset.ToString();

                string drawSpeed;
                if (m_paramDrawSpeed.Equals(int.MaxValue))
                    drawSpeed = string.Empty;
                else
                    drawSpeed = m_paramDrawSpeed.ToString();

                string dispenseSpeed;
                if (m_paramDispenseSpeed.Equals(int.MaxValue))
                    dispenseSpeed = string.Empty;
                else
                    dispenseSpeed = m_paramDispenseSpeed.ToString();

                string viscosityDelay;
                if (m_paramViscosityDelay.Equals(int.MaxValue))
                    viscosityDelay = string.Empty;
                else
                    viscosityDelay = m_paramViscosityDelay.ToString();

                // Param 3 - To waste vial(optional)
                string toWasteVial;
                if (m_paramDestinationPosition.Equals(TurretPosition.CURR_WASTE_VIAL))
                {
                    toWasteVial = string.Empty;
                }
                else
                {
                    // The destination is written as its underlying enum number rather than its
                    // name, which the Enum.Parse in ParseCommandString reads back.
                    toWasteVial = Convert.ToInt32(m_paramDestinationPosition).ToString();
                }

                // The field order has to match the parameter indexes in ParseCommandString. Unset
                // fields leave empty slots between commas, for example "WASH
                // FR,x,1,,,,,,", so the count of nine is kept.
                return string.Format(CultureInfo.InvariantCulture, "WASH {0},{1},{2},{3},{4},{5},{6},{7},{8}",
                    m_paramTower.ToString(),
                    Utilities.TurretPositionString(m_paramVial),
                    m_paramWashCount,
                    toWasteVial,
                    volume,
                    offset,
                    drawSpeed,
                    dispenseSpeed,
                    viscosityDelay);
            }


            // Reparses all nine fields and sets NewCommand to false.
            set { ParseCommandString(value); }
        }

        public override string DisplayString
        {
            get
            {
                string s = CommandClasses.Resources.Display_WASH;

                // Resource placeholders: {0} is the tower, {1} the source, {2} the destination and
                // {3} the wash count.
                return string.Format(s, 
                    Utilities.LocalizedTowerLocation(m_paramTower), 
                    Utilities.LocalizedTurretPosition(m_paramVial),
                    Utilities.LocalizedTurretPosition(m_paramDestinationPosition),
                    m_paramWashCount);
            }
        }

        /// <summary>
        /// Converts each stored value to a string with its unit, or to the method-value text when
        /// it holds int.MaxValue, then fills a twelve-slot resource format.
        /// </summary>
        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            // Retrieve syringe values
            double syrVolume;
            // Any tower other than FR reads the second tower entry in the config, so
            // config.Tower needs at least two entries for back-tower commands.
            if (m_paramTower == TowerLocation.FR)
            {
                syrVolume = config.Tower[0].SyringeVolume;
            }
            else
            {
                syrVolume = config.Tower[1].SyringeVolume;
            }

            // Format individual strings which must be stated as "Method Value" if they don't exist

            string offset;
            // The offset is stored in tenths of a millimetre, so 25 is shown as 2.5 followed by
            // the millimetre unit.
            if (m_paramOffset.Equals(int.MaxValue))
                offset = CommandClasses.Resources.Str_Method_Value;
            else
                offset = (m_paramOffset / 10.0).ToString() + " " + GC7890.u18N.millimeter;

            string drawSpeed;
            // Speeds are divisors. With a syringe volume of 10 and a stored speed of 300,
            // 10*6000/300 = 200 is shown with the microliters-per-minute unit, and Convert.ToInt32
            // rounds the quotient to the nearest integer. A stored zero gives an infinite
            // quotient, which Convert.ToInt32 rejects with an OverflowException. The dispense
            // speed below works the same way.
            if (m_paramDrawSpeed.Equals(int.MaxValue))
                drawSpeed = CommandClasses.Resources.Str_Method_Value;
            else
                drawSpeed = (Convert.ToString(Convert.ToInt32(syrVolume * 6000 / m_paramDrawSpeed)) + " " +
                    CommandClasses.Resources.Str_microliterspermin);

            string dispenseSpeed;
            if (m_paramDispenseSpeed.Equals(int.MaxValue))
                dispenseSpeed = CommandClasses.Resources.Str_Method_Value;
            else
                dispenseSpeed = (Convert.ToString(Convert.ToInt32(syrVolume * 6000 / m_paramDispenseSpeed)) + " " +
                    CommandClasses.Resources.Str_microliterspermin);

            string viscosityDelay;
            // The delay is shown as stored, followed by the seconds unit.
            if (m_paramViscosityDelay.Equals(int.MaxValue))
                viscosityDelay = CommandClasses.Resources.Str_Method_Value;
            else
                viscosityDelay = m_paramViscosityDelay.ToString() + " " + GC7890.u18N.second;

            string volume;
            // The volume is a percentage of the syringe: 50 with a 10 microliter syringe shows
            // 50*10/100 = 5.
            if (m_paramVolume.Equals(int.MaxValue))
                volume = CommandClasses.Resources.Str_Method_Value;
            else
                volume = Convert.ToString((m_paramVolume * syrVolume) / 100) + " " + GC7890.u18N.microLiters;
            string s = CommandClasses.Resources.Display_WASH_Detailed;

            // Argument positions 0 to 11 are the tower, volume, a newline, source, destination,
            // count, a newline, offset, draw speed, a newline, dispense speed and viscosity delay.
            // The resource string must use these indices.
            return string.Format(s,
                Utilities.LocalizedTowerLocation(m_paramTower),
                volume,Environment.NewLine,
                Utilities.LocalizedTurretPosition(m_paramVial),
                Utilities.LocalizedTurretPosition(m_paramDestinationPosition),
                m_paramWashCount,Environment.NewLine,
                offset,
                drawSpeed, Environment.NewLine,
                dispenseSpeed,
                viscosityDelay);
        }

        public override CommandChannel CommandChannel
        {
            get
            {
                // Only FR and BK map to a tower channel.
                switch (m_paramTower)
                {
                    case TowerLocation.FR:
                        return CommandChannel.FrontTower;
                    case TowerLocation.BK:
                        return CommandChannel.BackTower;
                    // Any other tower value returns the enum's zero value instead of throwing.
                    default:
                        return default(CommandChannel);
                }
            }
        }

        /// <summary>
        /// The clone goes through the copy constructor, so it can be changed without touching this
        /// instance.
        /// </summary>
        public override ISamplerCommand Clone()
        {
            return new WashCommand(this);
        }
        #endregion // Overrides
    }
}
