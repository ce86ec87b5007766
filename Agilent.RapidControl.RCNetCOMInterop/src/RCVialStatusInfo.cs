using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Class to store vial status information for a set of vials.
	/// If vial or status is unknown, it is best to just skip the setting/sending.
	/// </summary>
	[
	Guid("76C55EE1-5FA8-4268-81C0-660F839BCAD8"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCVialStatusInfo : IRCVialStatusInfo
	{
		/// <summary>
		/// Until set, this holds the zero value of ERCVialStatus.
		/// </summary>
		protected ERCVialStatus m_Status;
		/// <summary>
		/// Null until set. No name format is checked here.
		/// </summary>
		protected string m_Vial;

		/// <summary>
		/// Vial Status
		/// </summary>
		public ERCVialStatus VialStatus
		{
			get {return m_Status;}

			set {m_Status = value;}
		}//set VialStatus

		/// <summary>
		/// Vial Name
		/// </summary>
		public string VialName
		{
			get {return m_Vial;}

			set {m_Vial = value;}
		}//set VialName
	}//RCVialStatusInfo
}//ns Agilent.RapidControl
