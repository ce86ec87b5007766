using System;
using System.Globalization;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming

{
    /// <summary>
    /// This command prepares the source syringe to be ready to move its plunger up or do an injection with the specified parameters. 
    /// 
    /// LOAD {Tower},{Source TurretPosition},{SyringePosition},{Offset},{Volume},{Mode},{Speed},{Delay},{AirGap}
    /// 
    /// {Tower} is the name of the tower.
    /// 
    /// {Source TurretPosition} is the numerical value of the turret position. This value is always given.
    ///     
    /// {Offset}, {Speed} and {Delay} are optional and are left empty if not needed.
    /// 
    /// {Offset} is given in tenths of millimeters.
    /// 
    /// {Volume} and {AirGap} are given in percent of the syringe capacity.
    ///
    /// {Mode} is the numerical value of the plunger mode (Absolute or Relative).
    /// 
    /// {Delay} is given in tenths of seconds.
    /// </summary>
    public class LoadCommand : SamplerCommandBase
    {
        #region Member Variables

        /// <summary>
        /// 	Tower name.
        /// </summary>
        private TowerLocation m_paramTower;
        /// <summary>
        ///     Turret position where this syringe is to be displaced to.
        /// </summary>
        private TurretPosition m_paramSourcePosition;
        /// <summary>
        /// 	The target syringe position after movement to the source position.
        /// </summary>
        private int m_paramSyringePosition;
        /// <summary>
        ///     Offset in tenths of millimeters. Int32.MaxValue if not provided.
        /// </summary>
        private int m_paramOffset;
        /// <summary>
        /// 	Volume in percent of the syringe capacity.
        /// </summary>
        private int m_paramVolume;
        /// <summary>
        /// 	Valid values are Absolute and Relative.
        /// </summary>
        private ePlungerMode m_paramPlungerMode;
        /// <summary>
        ///     Draw speed. Int32.MaxValue if not provided.
        /// </summary>
        private int m_paramDrawSpeed;
        /// <summary>
        /// 	value in 10th of seconds
        /// </summary>
        private int m_paramDelay;
        /// <summary>
        ///     Air gap in percent of the syringe capacity.
        /// </summary>
        private int m_paramAirGap;
        /// <summary>
        /// This is true for a command built in code and false once a command string has been
        /// parsed. The copy constructor carries the source's value over.
        /// </summary>
        private bool m_paramNewCommand;
        #endregion

        #region Constructors
        /// <summary>
        /// Default-constructor
        /// </summary>
        public LoadCommand()
            : base()
        {
            m_verb = "LOAD";

            m_paramTower = TowerLocation.FR;
            m_paramSourcePosition = TurretPosition.T_NO_MOVE;
            m_paramSyringePosition = -2;
            // Int32.MaxValue marks offset, draw speed and delay as not provided. Command then
            // writes those fields empty, and parsing an empty field restores the marker.
            m_paramOffset = Int32.MaxValue;
            m_paramVolume = 0;
            m_paramPlungerMode = ePlungerMode.Absolute;
            m_paramDrawSpeed = Int32.MaxValue;
            m_paramDelay = Int32.MaxValue;
            m_paramAirGap = 0;
            m_paramNewCommand = true;
        }

        public LoadCommand(string commandString) : this()
        {
            this.ParseCommandString(commandString);
        }

        /// <summary>
        /// Copy-constructor
        /// </summary>
        /// <param name="src"></param>
        public LoadCommand(LoadCommand src)
            : base(src)
        {
            m_paramTower = src.m_paramTower;
            m_paramSourcePosition = src.m_paramSourcePosition;
            m_paramSyringePosition = src.m_paramSyringePosition;
            m_paramOffset = src.m_paramOffset;
            m_paramVolume = src.m_paramVolume;
            m_paramPlungerMode = src.m_paramPlungerMode;
            m_paramDrawSpeed = src.m_paramDrawSpeed;
            m_paramDelay = src.m_paramDelay;
            m_paramAirGap = src.m_paramAirGap;
            m_paramNewCommand = src.NewCommand;
        }
        #endregion

        #region Interface Methods

        public TowerLocation Tower
        {
            get { return m_paramTower; }
            set { m_paramTower = value; }
        }
        public TurretPosition SourcePosition
        {
            get { return m_paramSourcePosition; }
            set { m_paramSourcePosition = value; }
        }
        public int SyringePosition
        {
            get { return m_paramSyringePosition; }
            set { m_paramSyringePosition = value; }
        }
        public int Offset
        {
            get { return m_paramOffset; }
            set { m_paramOffset = value; }
        }
        public int Volume
        {
            get { return m_paramVolume; }
            set { m_paramVolume = value; }
        }
        public ePlungerMode PlungerMode
        {
            get { return m_paramPlungerMode; }
            set { m_paramPlungerMode = value; }
        }
        public int DrawSpeed
        {
            get { return m_paramDrawSpeed; }
            set { m_paramDrawSpeed = value; }
        }
        public int Delay
        {
            get { return m_paramDelay; }
            set { m_paramDelay = value; }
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

        #region Private Functions
        /// <summary>
        /// Parse the command string into the parameters.
        /// </summary>
        /// <param name="commandString">{TOWER},{TURRETPOSITION},{SYRINGEPOSITION},{OFFSET},{VOLUME},{MODE},{DRAWSPEED},{DELAYTIME},{AIRGAP}\r\n</param>
        /// <returns></returns>
        private void ParseCommandString(string commandString)
        {
            string[] parameters;

            // The LOAD text must carry nine fields. Their order is given by the LoadCommandParams
            // indices, which must agree with the format in Command.
            parameters = Utilities.ParseCommandString(commandString, m_verb, 9);

            // Enum.Parse accepts either a member name or a number. Command writes the tower as a
            // name but the position and mode as integers, and both forms parse back. An unknown
            // value throws ArgumentException.
            m_paramTower = (TowerLocation)Enum.Parse(typeof(TowerLocation), parameters[(int)LoadCommandParams.paramTower]);
            m_paramSourcePosition = (TurretPosition)Enum.Parse(typeof(TurretPosition), parameters[(int)LoadCommandParams.paramSourcePosition]);
            m_paramSyringePosition = Int32.Parse(parameters[(int)LoadCommandParams.paramSyringePosition]);
            //offset may not be provided
            if (string.IsNullOrEmpty(parameters[(int)LoadCommandParams.paramOffset]))
            {
                m_paramOffset = Int32.MaxValue;
            }
            else
            {
                m_paramOffset = Int32.Parse(parameters[(int)LoadCommandParams.paramOffset]);
            }
            m_paramVolume = Int32.Parse(parameters[(int)LoadCommandParams.paramVolume]);
            m_paramPlungerMode = (ePlungerMode)Enum.Parse(typeof(ePlungerMode), parameters[(int)LoadCommandParams.paramMode]);
            //draw speed may not be provided
            if (string.IsNullOrEmpty(parameters[(int)LoadCommandParams.paramDrawSpeed]))
            {
                m_paramDrawSpeed = Int32.MaxValue;
            }
            else
            {
                m_paramDrawSpeed = Int32.Parse(parameters[(int)LoadCommandParams.paramDrawSpeed]);
            }
            //delay may not be provided
            if (string.IsNullOrEmpty(parameters[(int)LoadCommandParams.paramDelayTime]))
            {
                m_paramDelay = Int32.MaxValue;
            }
            else
            {
                m_paramDelay = Int32.Parse(parameters[(int)LoadCommandParams.paramDelayTime]);
            }
            m_paramAirGap = Int32.Parse(parameters[(int)LoadCommandParams.paramAirGap]); 
            // Marks the command as coming from existing text rather than newly created.
            m_paramNewCommand = false;
        }
        #endregion

        /// <summary>
        /// 	Return full command string
        /// </summary>
        public override string Command
        {
            get
            {
                string delayTime;
                string drawSpeed;
                string offset;


                if (m_paramOffset == Int32.MaxValue)
                {
                    offset = string.Empty;
                }
                else
                {
                    offset = m_paramOffset.ToString();
                }

                if (m_paramDrawSpeed == Int32.MaxValue)
                {
                    drawSpeed = "";
                }
                else
                {
                    drawSpeed = m_paramDrawSpeed.ToString();
                }
                if (m_paramDelay == Int32.MaxValue)
                {
                    delayTime = "";
                }
                else
                {
                    delayTime = m_paramDelay.ToString();
                }
                
                 // Field order must stay aligned with LoadCommandParams so the text round-trips
                 // through ParseCommandString. Empty strings here stand for omitted optional
                 // fields.
                 return String.Format(
                    CultureInfo.InvariantCulture,
                    "LOAD {0},{1},{2},{3},{4},{5},{6},{7},{8}",
                    m_paramTower,
                    (int)m_paramSourcePosition,
                    m_paramSyringePosition,
                    offset,
                    m_paramVolume,
                    (int)m_paramPlungerMode,
                    drawSpeed,
                    delayTime,
                    m_paramAirGap
                    );
            }
            set
            {
                ParseCommandString(value);
            }
        }
        #region Instructions for ISamplerCommand
        /// <summary>
        /// Return a friendly display string for this command.
        /// </summary>
        public override string DisplayString
        {
            get
            {
                double volumeConversion;

                // m_alsConfig must be set before this is read. FR uses config tower 0, and
                // every other tower value uses tower 1.
                if (m_paramTower == TowerLocation.FR)
                {
                    volumeConversion = m_alsConfig.Tower[0].SyringeVolume;
                }
                else
                {
                    volumeConversion = m_alsConfig.Tower[1].SyringeVolume;
                }

                string userAccess = Utilities.LocalizedTurretPosition(m_paramSourcePosition);
                string displayStringFormat = Resources.Display_LOAD;

                // Volume and air gap are stored as percent of syringe capacity. Example: 50% of a
                // 10 µl syringe shows 5.
                return String.Format(displayStringFormat, 
						 m_paramVolume * volumeConversion / 100.0, userAccess, m_paramAirGap * volumeConversion / 100.0);
            }
        }

        /// <summary>
        /// Return a detailed (multi-line) display string for this command.
        /// </summary>
        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        {
            double volumeConversion;
            // Uses the supplied config, not m_alsConfig, so the detailed text can be built against
            // another configuration.
            if (m_paramTower == TowerLocation.FR)
            {
                volumeConversion = config.Tower[0].SyringeVolume;
            }else
            {
                volumeConversion = config.Tower[1].SyringeVolume;
            }

            // Offset
            string offsetParam;
            if (m_paramOffset == Int32.MaxValue)
                offsetParam = Resources.Str_Method_Value;
            else
            {
                // Offset is in tenths of a millimetre, so 25 shows "2.5".
                offsetParam = Convert.ToString(Convert.ToDouble(m_paramOffset) / 10.0) + " " + GC7890.u18N.millimeter;
            }

            // Draw Speed
            string drawSpeedParam, airGapParam;
            if (m_paramDrawSpeed == Int32.MaxValue)
                drawSpeedParam = Resources.Str_Method_Value;
            else
            {
                // Converts the draw speed using syringe volume × 6000 / speed. Example: volume 10
                // and speed 600 give 100. Convert.ToInt32 rounds half to even. A speed of 0 gives
                // infinity, and the conversion then throws OverflowException.
                drawSpeedParam = Convert.ToString(Convert.ToInt32(volumeConversion * 6000.0 / m_paramDrawSpeed));
                drawSpeedParam += " " + Resources.Str_microliterspermin;
            }

            // Air gap is shown in microlitres. Example: 20% of 10 shows "2".
            airGapParam = Convert.ToString(volumeConversion * m_paramAirGap / 100.0) + " " + GC7890.u18N.microLiters;

            string displayValueFormat;

            // SyringePosition
            string strSyringePosition = Utilities.LocalizedSyringePosition(m_paramSyringePosition);

            // PlungerMode
            string plungerMode;

            if (m_paramPlungerMode == ePlungerMode.Absolute)
            {
                plungerMode = Resources.Str_Absolute;
            }
            else
            {
                plungerMode = Resources.Str_Relative;
            }

            // Delay
            string delayParam;
            if (m_paramDelay == Int32.MaxValue)
                delayParam = Resources.Str_Method_Value;
            else
                delayParam = Convert.ToString(Convert.ToDouble(m_paramDelay) / 10.0);

            string userAccess = Utilities.LocalizedTurretPosition(m_paramSourcePosition);
            string towerName = Utilities.LocalizedTowerLocation(m_paramTower);

            displayValueFormat = Resources.Display_LOAD_Detailed;

            // Argument order must match the placeholders in Display_LOAD_Detailed. The three
            // NewLine arguments break the text into lines.
            return String.Format(
                displayValueFormat,
				Convert.ToString(m_paramVolume * volumeConversion / 100.0),
                towerName,
                userAccess,
                Environment.NewLine,
                strSyringePosition,
                offsetParam,
                Environment.NewLine,
                plungerMode,
                drawSpeedParam,
                Environment.NewLine,
                delayParam,
                airGapParam
                );
        }

        /// <summary>
        /// Returns the tower where this command will be executed.
        /// </summary>
        public override CommandChannel CommandChannel
        {
            get
            {
                // FR runs on FrontTower and BK on BackTower. Any other tower value reports
                // Unknown.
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

        /// <summary>
        /// Create a copy of this command.
        /// </summary>
        public override ISamplerCommand Clone()
        {
            return new LoadCommand(this);
        }
        #endregion
    }
}
