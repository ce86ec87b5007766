using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverControllerInterfaces;
using Agilent.RapidControl.ProcessInterfaces;

namespace Agilent.RapidControl
{
	[
	Guid("EFCDED7F-FB94-4cec-98DD-A45B5E5BC01E"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCInitializeDeviceFlags : IRCInitializeDeviceFlags
	{
		/// <summary>
		/// All three flags default to false. No combination of flags is checked or rejected here.
		/// </summary>
		private bool m_bBaselineCheck;
		private bool m_bPreview;
		private bool m_bShutdown;

		/// <summary>
		/// Set/Get the BaselineCheck flag
		/// </summary>
		public bool BaselineCheck
		{
			/// <summary><para>Get the BaselineCheck flag</para></summary>
			get {return m_bBaselineCheck;}
			/// <summary><para>Set the BaselineCheck flag</para></summary>
			set {m_bBaselineCheck = value;}
		}

		/// <summary>
		/// Set/Get the Preview flag
		/// </summary>
		public bool Preview
		{
			/// <summary><para>Get the Preview flag</para></summary>
			get {return m_bPreview;}
			/// <summary><para>Set the Preview flag</para></summary>
			set {m_bPreview = value;}
		}
	
		/// <summary>
		/// Set/Get teh shutdown flag
		/// </summary>
		public bool Shutdown
		{
			/// <summary><para>Get the Shutdown flag</para></summary>
			get {return m_bShutdown;}
			/// <summary><para>Set the Shutdown flag</para></summary>
			set {m_bShutdown = value;}
		}
    }
}
