using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Read-only driver-data options. Mode and Scope are set at construction, or forwarded to another
	/// options object that a derived class assigns.
	/// </summary>
	[
	Guid("801AE705-0F3E-469c-B351-884396D2EDBE"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverDataOptions : IRCDriverDataOptions
	{
		/// <summary>
		/// When a derived class assigns this field, both properties read through it; otherwise they
		/// return the values given to the constructor.
		/// </summary>
		protected IRCDriverDataOptions m_Options;
		private EDriverDataMode m_Mode;
		private EDriverDataScope m_Scope;

		public RCDriverDataOptions()
		{
		}

		public RCDriverDataOptions(EDriverDataMode mode, EDriverDataScope scope)
		{
			m_Mode = mode;
			m_Scope = scope;
		}

		/// <summary>
		/// Mode for accessing driver data.
		/// </summary>
		public EDriverDataMode Mode
		{
			/// <summary>IRCDriverDataOptions.get_Mode</summary>
			/// <returns>EDriverDataOptions...</returns>
			get { return m_Options != null ? m_Options.Mode : m_Mode; }
		}


		/// <summary>
		/// Whether driver data is private or public level.
		/// </summary>
		public EDriverDataScope Scope
		{
			/// <summary>IRCDriverDataOptions.get_Scope</summary>
			/// <returns>EDriverDataScope...</returns>
			get { return m_Options != null ? m_Options.Scope : m_Scope; }
		}
    }
}
