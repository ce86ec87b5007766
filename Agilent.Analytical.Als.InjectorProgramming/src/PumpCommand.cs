using System;using System.Collections.Generic;using System.Text;using System.Xml;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
namespace Agilent.Analytical.Als.InjectorProgramming{/// <summary>
	/// Definition of a command that repeatedly draws solution from a vial into the syringe
	/// and dispenses it again.
	/// </summary>
	public class PumpCommand:SamplerCommandBase{private TowerLocation m_paramTower;private TurretPosition m_paramSourceVial;private int m_paramPumpCount;
private int m_paramVolume;private int m_paramOffset;private int m_paramDrawSpeed;private int m_paramDispenseSpeed;
private int m_paramViscosityDelay;private bool m_paramNewCommand;
		/// <summary>
		/// Create a default instance of this class
		/// </summary>
		public PumpCommand()
	{m_verb="PUMP";m_paramTower=TowerLocation.FR;m_paramSourceVial=TurretPosition.T_Sample1;
// int.MaxValue marks each optional parameter as unset. It is emitted as an empty field and shown
// as the method value, never as a number. Volume is always set, starting at 80 percent.
m_paramPumpCount=int.MaxValue;m_paramVolume=80;m_paramOffset=int.MaxValue;m_paramDrawSpeed=int.MaxValue;
m_paramDispenseSpeed=int.MaxValue;m_paramViscosityDelay=int.MaxValue;m_paramNewCommand=true;}
		/// <summary>
		/// Create an instance with data copied from another instance.
		/// </summary>
		/// <param name="src"> source of data</param>
		public PumpCommand(PumpCommand src):base(src)
	{m_paramTower=src.m_paramTower;m_paramSourceVial=src.m_paramSourceVial;m_paramPumpCount=src.m_paramPumpCount;
m_paramVolume=src.m_paramVolume;m_paramOffset=src.m_paramOffset;m_paramDrawSpeed=src.m_paramDrawSpeed;
m_paramDispenseSpeed=src.m_paramDispenseSpeed;m_paramViscosityDelay=src.m_paramViscosityDelay;m_paramNewCommand=src.m_paramNewCommand;}
		/// <summary>
		/// constructor with command string initialization
		/// </summary>
		/// <param name="commandString"></param>
		public PumpCommand(string commandString):this()
		{
			// this() fills the defaults first. Parsing then overwrites every field and marks the
			// command as not new.
			ParseCommandString(commandString);
		}
		/// <summary>
		/// the tower to use for this command
		/// </summary>
		public TowerLocation Tower
		{get{return m_paramTower;}set{m_paramTower=value;}}
		/// <summary>
		/// the vial location from which to draw the solution being pumped
		/// </summary>
		public TurretPosition From
		{get{return m_paramSourceVial;}set{m_paramSourceVial=value;}}
		/// <summary>
		/// the number of pump cycles to execute as part of this command
		/// </summary>
		public int Pumps
		{get {return m_paramPumpCount;}set{m_paramPumpCount=value;}}
		/// <summary>
		/// the volume of solution to draw from the source vial for this pump operation as a percentage of the syringe capacity
		/// </summary>
		public int Volume
		{get{return m_paramVolume;}set{m_paramVolume=value;}}
		/// <summary>
		/// the vertical distance, up from the bottom of the vial (sample or bottom of the insert) to the syringe tip
		/// </summary>
		public int Offset
		{get{return m_paramOffset;}set{m_paramOffset=value;}}
		/// <summary>
		/// the speed at which to draw the solution in for the pump operation
		/// </summary>
		public int DrawSpeed
		{get{return m_paramDrawSpeed;}set{m_paramDrawSpeed=value;}}
		/// <summary>
		/// the speed at which to dispense the solution for the pump operation
		/// </summary>
		public int DispenseSpeed
		{get{return m_paramDispenseSpeed;}set{m_paramDispenseSpeed=value;}}
		/// <summary>
        /// the number of seconds to delay after each action in the pump cycle
		/// </summary>
		public int ViscosityDelay
		{get{return m_paramViscosityDelay;}set{m_paramViscosityDelay=value;}}
		/// <summary>
		/// indicates whether this is a new command (as for convenience for building command string when used by UI), or the command was parsed from a command string)
		/// </summary>
		public bool NewCommand
		{get{return m_paramNewCommand;}set{m_paramNewCommand=value;}}
		/// <summary>
		/// A method-command string in the form of:
		/// "PUMP FR,1,3,50,85,750,,"
		/// </summary>
		/// <param name="commandString"></param>
		private void ParseCommandString(string commandString)
		{string[] parms=Utilities.ParseCommandString(commandString,m_verb,8);m_paramTower=(TowerLocation)Enum.Parse(typeof(TowerLocation),parms[0]);
m_paramSourceVial=(TurretPosition)Enum.Parse(typeof(TurretPosition),parms[1]);
// An empty field maps to int.MaxValue, the marker for "no value given". Command writes this marker
// back out as an empty field, so the field survives a parse/build round trip.
if(String.IsNullOrEmpty(parms[2]))m_paramPumpCount=int.MaxValue;else m_paramPumpCount=int.Parse(parms[2]);
// Volume has no empty-field sentinel: a blank volume field makes int.Parse throw FormatException,
// unlike the optional fields around it.
m_paramVolume=int.Parse(parms[3]);
if(String.IsNullOrEmpty(parms[4]))m_paramOffset=int.MaxValue;else m_paramOffset=int.Parse(parms[4]);
if(String.IsNullOrEmpty(parms[5]))m_paramDrawSpeed=int.MaxValue;else m_paramDrawSpeed=int.Parse(parms[5]);
if(String.IsNullOrEmpty(parms[6]))m_paramDispenseSpeed=int.MaxValue;else m_paramDispenseSpeed=int.Parse(parms[6]);
if(String.IsNullOrEmpty(parms[7]))m_paramViscosityDelay=int.MaxValue;else m_paramViscosityDelay=int.Parse(parms[7]);
// Parsed commands are flagged as not new, so callers can tell them apart from ones built in the
// UI.
m_paramNewCommand=false;
		}
		/// <summary>
		/// Command property to build or set the command line based on actual parameters and settings.
		/// </summary>
		public override string Command
		{get{string DrawSpeed;string DispenseSpeed;string ViscosityDelay;string PumpCount;if(m_paramPumpCount==int.MaxValue) PumpCount=string.Empty;else PumpCount=m_paramPumpCount.ToString();
string Offset;if(m_paramOffset==int.MaxValue) Offset=string.Empty;else Offset=m_paramOffset.ToString();
if(m_paramDrawSpeed==int.MaxValue) DrawSpeed=string.Empty;else DrawSpeed=m_paramDrawSpeed.ToString();
if(m_paramDispenseSpeed==int.MaxValue) DispenseSpeed=string.Empty;else DispenseSpeed=m_paramDispenseSpeed.ToString();
if(m_paramViscosityDelay==int.MaxValue) ViscosityDelay=string.Empty;else ViscosityDelay=m_paramViscosityDelay.ToString();
// The vial is written as its integer value, not its name. The field order must match the order
// ParseCommandString reads.
return string.Format("PUMP {0},{1},{2},{3},{4},{5},{6},{7}",m_paramTower.ToString(),(int)m_paramSourceVial,PumpCount,m_paramVolume,Offset,DrawSpeed,DispenseSpeed,ViscosityDelay);}

// Setting Command reparses the whole string, replacing every parameter and clearing NewCommand.
set{ParseCommandString(value);}
		}
		/// <summary>
		/// A text string which represents the function of this command with actual parameter values and defaults/autovalues so a user can decide whether the full command is to their liking or not
		/// </summary>
		public override string DisplayString
		{get{string format=Resources.Display_PUMP;if(m_paramPumpCount==int.MaxValue) 
return string.Format(format,Utilities.LocalizedTowerLocation(m_paramTower),Utilities.LocalizedTurretPosition(m_paramSourceVial),Resources.Str_Method_Value);
else 
return string.Format(format,Utilities.LocalizedTowerLocation(m_paramTower),Utilities.LocalizedTurretPosition(m_paramSourceVial),m_paramPumpCount);
}
		}
		/// <summary>
		/// Detailed display string with more explicit language and values converted to real-world terms, indicating volume and speeds in uL/min rather than an abstract % of syringe capacity. 
		/// This is intended to be used to determine whether this is the operation which is really desired.
		/// </summary>
		/// <returns></returns>
		public override string GetDetailedDisplayString(AlsSamplePrepConfig config)
		{double SyringeCapacity;if(m_paramTower==TowerLocation.FR)SyringeCapacity=config.Tower[0].SyringeVolume;else SyringeCapacity=config.Tower[1].SyringeVolume;
// Offset is stored in tenths of a millimetre, so 85 is shown as 8.5 mm.
string Offset;if(m_paramOffset==int.MaxValue) Offset=Resources.Str_Method_Value;else Offset=Convert.ToString(m_paramOffset/10.0)+
" "+GC7890.u18N.millimeter;
// The speed value is divided into capacity times 6000 to give µL/min. For example, a 10 µL syringe
// at 750 gives 10*6000/750 = 80 µL/min. A stored speed of 0 gives an infinite quotient, and
// Convert.ToInt32 then throws OverflowException.
string DrawSpeed;if(m_paramDrawSpeed==int.MaxValue) DrawSpeed=Resources.Str_Method_Value;else DrawSpeed=Convert.ToString(Convert.ToInt32(SyringeCapacity*6000.0/m_paramDrawSpeed))+
" "+Resources.Str_microliterspermin;
string DispenseSpeed;if(m_paramDispenseSpeed==int.MaxValue) DispenseSpeed=Resources.Str_Method_Value;else DispenseSpeed=Convert.ToString(Convert.ToInt32(SyringeCapacity*6000.0/m_paramDispenseSpeed))+
" "+Resources.Str_microliterspermin;
string ViscosityDelay;if(m_paramViscosityDelay==int.MaxValue) ViscosityDelay=Resources.Str_Method_Value;else ViscosityDelay=m_paramViscosityDelay.ToString()+
" "+GC7890.u18N.second;
// Volume is a percentage of syringe capacity, so 50 on a 10 µL syringe is 5 µL. PumpCount falls
// back to the method-value text when unset.
string volume=Convert.ToString(m_paramVolume*SyringeCapacity/100.0)+" "+GC7890.u18N.microLiters;string PumpCount;string format=Resources.Display_PUMP_Detailed;if(m_paramPumpCount==int.MaxValue) PumpCount=Resources.Str_Method_Value;else PumpCount=m_paramPumpCount.ToString();
// The argument order must match the placeholders in Display_PUMP_Detailed, including the two line
// breaks at positions 4 and 7.
return string.Format(format,volume,Utilities.LocalizedTowerLocation(m_paramTower),Utilities.LocalizedTurretPosition(m_paramSourceVial),PumpCount,Environment.NewLine,Offset,DrawSpeed,Environment.NewLine,DispenseSpeed,ViscosityDelay);
		}
		/// <summary>
		/// Indicates which command channel this command will execute on
		/// </summary>
		public override CommandChannel CommandChannel
		{get{switch (m_paramTower){case TowerLocation.FR:return CommandChannel.FrontTower;case TowerLocation.BK:return CommandChannel.BackTower;default:return CommandChannel.Unknown;}} }
		/// <summary>
		/// Creates a new instance of a command used for the classes that will clone this object
		/// </summary>
		/// <returns></returns>
		public override ISamplerCommand Clone()
		{return new PumpCommand(this);}
	}
}
