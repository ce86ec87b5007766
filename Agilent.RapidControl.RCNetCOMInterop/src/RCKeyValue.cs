using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.KeyValueInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Key-value element that carries only an identifier. The ID is null until set and is never
	/// checked for being unique.
	/// </summary>
	[
	Guid("FF6FB482-2365-4f49-9102-2ABBA21FB75C"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCKeyValue : IRCKeyValue
	{
		private string m_ID;
		/// <summary>
		/// Get/Set the Identifier for the Key value element.
		/// </summary>
		public string ID 
		{
			get {return m_ID;} 
			set {m_ID = value;}
		}//ID
	}//RCKeyValue
}//ns Agilent.RapidControl
