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
	Guid("41E24E9D-A187-4abf-B7A0-015EDB0A7CD0"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCKeyValueDouble : IRCKeyValueDouble, IRCKeyValue
	{
		private string m_ID;
		/// <summary>
		/// Defaults to 0.0 until a value is assigned.
		/// </summary>
		private double m_Value;
	
		/// <summary>
		/// Set/Get the Double fraction item value.
		/// </summary>
		public double Value 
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
		}//ID
	}//RCKeyValueDouble
}//ns Agilent.RapidControl
