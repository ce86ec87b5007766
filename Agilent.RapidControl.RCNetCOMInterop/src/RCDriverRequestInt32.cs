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
	Guid("F5ADD0F2-EF21-4717-90C1-6E21E4CCDC8E"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverRequestInt32 : IRCDriverRequestInt32, IRCDriverRequest
	{
		/// <summary>
		/// Defaults to 0 until a value is assigned.
		/// </summary>
		private int m_Value;
		private EDriverRequestReturnValue m_ReturnValue;
		private string m_Identifier;
		/// <summary>
		/// Gets or sets the value of the driver request.
		/// </summary>
		public int RequestValue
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
