using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Read-only wrapper. Mode and Scope are forwarded to another options object.
	/// </summary>
	[
	Guid("801AE705-0F3E-469c-B351-884396D2EDBE"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverDataOptions : IRCDriverDataOptions
	{
		/// <summary>
		/// Both properties read through this field. A derived class must assign it before Mode or
		/// Scope is read.
		/// </summary>
		protected IRCDriverDataOptions m_Options;

		/// <summary>
		/// Mode for accessing driver data.
		/// </summary>
		public EDriverDataMode Mode
		{
			/// <summary>IRCDriverDataOptions.get_Mode</summary>
			/// <returns>EDriverDataOptions...</returns>
			get { return m_Options.Mode; }
		}


		/// <summary>
		/// Whether driver data is private or public level.
		/// </summary>
		public EDriverDataScope Scope
		{
			/// <summary>IRCDriverDataOptions.get_Scope</summary>
			/// <returns>EDriverDataScope...</returns>
			get { return m_Options.Scope; }
		}
    }
}
