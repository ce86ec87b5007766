using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.KeyValueInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Implements IRCKeyValue as well, so it can be handled wherever a plain key-value element is
	/// expected.
	/// </summary>
	[
	Guid("9DE0DD61-5F3E-4ad4-9098-0D0ECEA35ECF"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCKeyValueInt : IRCKeyValueInt, IRCKeyValue
	{
		private string m_ID;
		/// <summary>
		/// Defaults to 0 until a value is assigned.
		/// </summary>
		private int m_Value;
	
		/// <summary>
		/// Set/Get the Int fraction item value.
		/// </summary>
		public int Value 
		{
			get {return m_Value;} 
			set {m_Value = value;}
		}
		
		/// <summary>
		/// Set/Get the Identifier for the Key value element.
		/// </summary>
		public string ID 
		{
			get {return m_ID;} 
			set {m_ID = value;}
		}
	}//RCKeyValueInt
}//ns Agilent.RapidControl
