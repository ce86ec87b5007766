/*
 * Holds one INIT step for the sampler program: a tower and a turret position, read from a command
 * string or set through properties. The string constructor runs the default constructor first, so
 * the verb and the FR and T_Inject defaults are in place before parsing overwrites what it can.
 * Command writes the step out with the invariant culture, both display strings give the same text
 * naming the tower, and CommandChannel routes the step by tower. Clone goes through the copy
 * constructor, which also copies the base fields.
 */
using System;
using System.Globalization;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// 	This command allows for the sampler to initialize a turret rotation
    /// 	INIT {TOWER},{TURRETPOSITION}
    ///		{TOWER} is the tower name.
    /// </summary>
    public class InitializeCommand : SamplerCommandBase
    {
        #region Member Variables
        /// <summary>
        /// 	InOut Tower
        /// 	  Tower 1 or Tower 2
        /// </summary>
        private TowerLocation m_paramTower;
        private TurretPosition m_paramTurretPosition;
        #endregion
        #region Constructors
        public InitializeCommand()
            : base()
        {
            // The verb must be set here, because the base copy constructor, VerbName and the
            // parsing below all read m_verb.
            m_verb = "INIT";

            this.m_paramTower = TowerLocation.FR;
            this.m_paramTurretPosition = TurretPosition.T_Inject;
        }
        /// <summary>
        /// 	Copy-constructor
        /// </summary>
        /// <param name="src"></param>
        public InitializeCommand(InitializeCommand src)
            : base(src)
        {
            this.m_paramTower = src.m_paramTower;
            // Reads the source's TurretPosition property, which returns the same field, so the
            // copy matches the source on both parameters.
            this.m_paramTurretPosition = src.TurretPosition;
        }
        public InitializeCommand(string cmdString)
            : this()
        {
            this.ParseCommandString(cmdString);
        }
        #endregion
        #region Private Functions
        private void ParseCommandString(string commandString)
        {
            // Passes the verb and an expected count of two parameters; the indices come from
            // InitializeCommandParams.
            string[] parameters = Utilities.ParseCommandString(commandString, m_verb, 2);
            try
            {
                // Enum.Parse accepts an enum name or a numeric string; other text throws
                // ArgumentException, which is caught, so the tower keeps its previous value (FR
                // after the default constructor).
                this.m_paramTower = (TowerLocation)Enum.Parse(typeof(TowerLocation),
                    parameters[(int)InitializeCommandParams.paramTower]);
            }
            catch (ArgumentException) { }
            // Each parameter is parsed in its own try block, so a bad tower still lets a valid
            // turret position through, and the other way round.
            try
            {
                this.m_paramTurretPosition = (TurretPosition)Enum.Parse(typeof(TurretPosition),
                        parameters[(int)InitializeCommandParams.paramTurretPosition]);
            }
            catch (ArgumentException) { }    
            
        }

        #endregion
        #region Public Functions
        /// <summary>
        /// 	Return full command string
        /// </summary>
        public override string Command
        {
            get
            {
                return String.Format(
                    CultureInfo.InvariantCulture,
                    "INIT {0},{1}",
                    this.m_paramTower.ToString(),string.Empty);
            }
            set
            {
                // Setting the command reparses it into the fields; any field whose text fails to
                // parse keeps its current value.
                this.ParseCommandString(value);
            }
        }
        /// <summary>
        /// 	Get/Set Tower
        /// </summary>
        public TowerLocation Tower
        {
            get
            {
                return this.m_paramTower;
            }
            set
            {
                this.m_paramTower = value;
            }
        }
        public TurretPosition TurretPosition
        {
            get
            {
                return m_paramTurretPosition;
            }
            set
            {
                m_paramTurretPosition = value;
            }

        }
        #endregion
        #region Instructions for ISamplerCommand
        /// <summary>
        /// Return a friendly display string for this command.
        /// </summary>
        public override string DisplayString
        {
            get
            {
                // Only the tower goes into this text, and it is formatted with the current
                // culture, unlike Command.
                return string.Format("Initialize the {0} tower", Utilities.LocalizedTowerLocation(m_paramTower)); 
            }
        }

        /// <summary>
        /// Return a detailed display string for this command.
        /// </summary>
        public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
        { return this.DisplayString; }

        public override CommandChannel CommandChannel
        {
            get
            {
                // The same tower-to-channel mapping as LoadCommand uses: FR to FrontTower, BK to BackTower,
                // anything else Unknown.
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
            return new InitializeCommand(this);
        }
        #endregion
    }
}
