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
	Guid("E03AE975-9E78-4f91-ABF1-B173BFEE99CD"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverRequestDouble : IRCDriverRequestDouble, IRCDriverRequest
	{
		/// <summary>
		/// Defaults to 0.0 until a value is assigned.
		/// </summary>
		private double m_Value;
		private EDriverRequestReturnValue m_ReturnValue;
		private string m_Identifier;
		/// <summary>
		/// Gets or sets the value of the driver request.
		/// </summary>
		public double RequestValue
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
