using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Implements IRCDriverRequest as well, so instances can sit in the IRCDriverRequest array
	/// passed with DriverRequest.
	/// </summary>
	[
	Guid("7A61EBDE-76B1-4c67-AC52-F5A4EF5E5425"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverRequestBoolean : IRCDriverRequestBoolean, IRCDriverRequest
	{
		/// <summary>
		/// Defaults to false until a value is assigned.
		/// </summary>
		private bool m_Value;
		private EDriverRequestReturnValue m_ReturnValue;
		private string m_Identifier;
		/// <summary>
		/// Gets or sets the value of the driver request.
		/// </summary>
		public bool RequestValue
		{
			get {return m_Value;}
			set {m_Value = value;}
		}
		/// <summary>
		/// Gets or sets the result of the driver request.
		/// </summary>
		public EDriverRequestReturnValue ReturnValue
		{
			get {return m_ReturnValue;}
			set {m_ReturnValue = value;}
		}
		/// <summary>
		/// Gets or sets the identifier of the driver request.
		/// </summary>
		public string Identifier
		{
			get { return m_Identifier; }
			set { m_Identifier = value; }
		}
	}
}
