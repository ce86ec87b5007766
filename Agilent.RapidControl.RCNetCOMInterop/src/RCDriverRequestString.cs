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
	Guid("22C040A2-E9C3-477e-BA91-16618E1177EB"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverRequestString : IRCDriverRequestString, IRCDriverRequest
	{
		/// <summary>
		/// Null until a value is assigned.
		/// </summary>
		private string m_Value;
		private EDriverRequestReturnValue m_ReturnValue;
		private string m_Identifier;
		/// <summary>
		/// Gets or sets the value of the driver request.
		/// </summary>
		public string RequestValue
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
