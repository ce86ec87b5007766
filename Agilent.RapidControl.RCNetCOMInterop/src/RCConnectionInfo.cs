using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Summary description for RCConnectionInfo.
	/// </summary>
	[
	ClassInterface( ClassInterfaceType.None),
	Guid("37B04425-694E-4ce4-BFB4-F8A954FE396E"),
	ComVisible(true)
	]
	public class RCConnectionInfo : IRCConnectionInfo
	{
		public RCConnectionInfo()
		{
		}

		/// <summary>
		/// All strings are null until set. Nothing here checks that Address or Type is filled in.
		/// </summary>
		private string m_Adress ;
		private string m_SubAddress ;
		private string m_Details ;
		/// <summary>
		/// Defaults to false when the caller never sets it.
		/// </summary>
		private bool m_SharedPort;
		private string m_Type;

		/// <summary>
		/// Set the value for Device Address
		/// </summary>
		public string Address 
		{
			get
			{
				return m_Adress;
			}

			set
			{
				m_Adress = value;
			}
		}

		/// <summary>
		/// Set the device sub address
		/// </summary>
		public string SubAddress 
		{
			get
			{
				return m_SubAddress;
			}

			set
			{
				m_SubAddress = value;
			}
		}

		/// <summary>
		/// Set manufacturer and device spec
		/// </summary>
		public string Details 
		{
			get
			{
				return m_Details;
			}

			set
			{
				m_Details = value;
			}
		}

		/// <summary>
		/// Shared port
		/// </summary>
		public bool SharedPort
		{
			get
			{
				return m_SharedPort;
			}

			set
			{
				m_SharedPort = value;
			}
		}

		/// <summary>
		/// Connection type
		/// </summary>
		public string Type
		{
			get
			{
				return m_Type;
			}

			set
			{
				m_Type = value;
			}
		}
    }
}
