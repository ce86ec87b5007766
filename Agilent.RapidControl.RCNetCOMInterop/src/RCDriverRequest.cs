using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Plain request result holding only an identifier and a return value. Until set, ReturnValue
	/// holds the zero value of its enum.
	/// </summary>
	[
	Guid("DB2DAB87-F223-476c-8DB0-422EE69141D0"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverRequest : IRCDriverRequest
	{
		private EDriverRequestReturnValue m_ReturnValue;
		private string m_Identifier;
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
