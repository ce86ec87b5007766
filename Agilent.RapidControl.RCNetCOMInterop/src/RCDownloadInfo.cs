using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverControllerInterfaces;
using Agilent.RapidControl.ProcessInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Also implements IRCIFBase. Both values default to false and null.
	/// </summary>
	[
	Guid("B9150D32-3EA3-4c4b-8967-81309B72C0E3"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDownloadInfo : IRCDownloadInfo, IRCIFBase
	{
		bool m_bDownloadOnly;
		/// <summary>
		/// It is kept even when DownloadOnly is true. Nothing here ties the two values together.
		/// </summary>
		string m_strInjectionLocation;

		/// <summary>
		/// Set/Get if injection is omitted after download has completed.
		/// </summary>
		public bool DownloadOnly
		{
			/// <summary><para>Get the download only flag</para></summary>
			get {return m_bDownloadOnly;}

			/// <summary><para>Set the download only flag</para></summary>
			set {m_bDownloadOnly = value;}
		}//DownloadOnly

		/// <summary>
		/// Set/Get injection position for sample after download. Only used if DownloadOnlyis false.
		/// </summary>
		public string InjectionLocation
		{
			/// <summary><para>Get the injection location</para></summary>
			get {return m_strInjectionLocation;}

			/// <summary><para>Set the injection location</para></summary>
			set {m_strInjectionLocation = value;}
		}//InjectionLocation
	}//RCDownloadInfo
}//ns Agilent.RapidControl
