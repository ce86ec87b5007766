/*
 * Models the sampler "DONE" command for one tower: its text form "DONE <tower>" is produced by
 * Command and parsed back through ParseCommandString, and the stored tower also selects the
 * command channel.
 */
using System;
using System.Globalization;

namespace Agilent.Analytical.Als.InjectorProgramming
{

	public class DoneCommand : SamplerCommandBase
	{
	
		#region members
		/// <summary>
		/// Defaults to FR and is the only state this class adds.
		/// </summary>
		private TowerLocation m_paramTower;
		#endregion
		#region constructor


		public DoneCommand()
		{
			m_verb = "DONE";
			m_paramTower = TowerLocation.FR;

		}
		
		public DoneCommand(DoneCommand src) : base(src)
		{
			m_paramTower = src.m_paramTower;
		}
		/// <summary>
		/// Chains to this() so m_verb is "DONE" before parsing, since the parse passes m_verb to
		/// Utilities.ParseCommandString.
		/// </summary>
		public DoneCommand(string cmdString) : this()
		{
			ParseCommandString(cmdString);
		}
		

		/// <summary>
		/// Parse a done command string
		/// </summary>
		private void ParseCommandString(string commandString)
		{
			string[] machineArgs = Utilities.ParseCommandString(commandString, m_verb, 1);
			// Enum.Parse is case-sensitive here and throws ArgumentException when the argument
			// names no TowerLocation member.
			m_paramTower = (TowerLocation) Enum.Parse(typeof(TowerLocation), machineArgs[0]);
		}
		#endregion
		#region ISamplerCommand Members
		/// <summary>
		/// Command to be passed to an auto-injector
		/// </summary>
		public override string Command
		{
			get
			{
				// The invariant culture keeps the command text independent of the machine's
				// locale.
				return string.Format(CultureInfo.InvariantCulture,"DONE {0}",m_paramTower.ToString());
			}
			set	
			{
				ParseCommandString(value);
			}
		}

		/// <summary>
		/// Tower that will be done
		/// </summary>
		public TowerLocation Tower
		{
			get
			{
				return m_paramTower;
			}
				
			set
			{
				m_paramTower = value;
			}
		}

		public override string DisplayString
		{
			get
			{
				return string.Format("Done with the {0} tower", Utilities.LocalizedTowerLocation(m_paramTower));
			}
		}

		public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
		{
			return string.Format("Done with the {0} tower", Utilities.LocalizedTowerLocation(m_paramTower));
		}

		public override CommandChannel CommandChannel
		{
			get
			{
				// FR maps to FrontTower and BK to BackTower; any other tower value gives Unknown.
				switch (m_paramTower)
				{
					case TowerLocation.FR : return CommandChannel.FrontTower;
					case TowerLocation.BK : return CommandChannel.BackTower;
					default : return CommandChannel.Unknown;
				}
			}
		}

		#endregion

		#region ICloneable Members

		public override ISamplerCommand Clone()
		{
			return new DoneCommand(this);
		}
		#endregion
	}
}
