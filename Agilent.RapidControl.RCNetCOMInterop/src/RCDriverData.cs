/*
 * Holds a single driver-data string for COM clients behind IRCDriverData, stored and returned
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	[
	Guid("00A15223-533A-4368-85F4-D6C9943C03C7"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCDriverData : IRCDriverData
	{
		/// <summary>
		/// Protected, so derived classes can read or replace the string directly; it stays null
		/// until something assigns it.
		/// </summary>
		protected string m_data;

		/// <summary>
		/// Set/Get driver data.
		/// </summary>
		public string DriverData
		{
			get { return m_data; }
			set { m_data = value; }
		}
    }
}
