using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	///<summary>Vial blinking control.</summary>
	///<remarks>Drivers may choose to set any number of vials to blinking.
	///<para>The changes will shortly appear in the process status view.</para></remarks>
	[
	Guid("9A68E127-D9B1-4b5a-8597-5ACC5EF9E6E2"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCVialBlinkingInfo : IRCVialBlinkingInfo
	{
		/// <summary>
		/// Defaults to false, so a new instance means not blinking unless set.
		/// </summary>
		protected bool m_Blinking;
		/// <summary>
		/// Null until set. No name format is checked here.
		/// </summary>
		protected string m_Vial;

		/// <summary>
		/// Get/Set Vial Blinking option.
		/// </summary>
		public bool Blinking
		{
			get {return m_Blinking;}

			set {m_Blinking = value;}
		}//Blinking

		/// <summary>
		/// Get/Set Vial Name.
		/// </summary>
		public string VialName
		{
			get {return m_Vial;}

			set {m_Vial = value;}
		}//VialName
	}//RCVialBlinkingInfo
}//ns Agilent.RapidControl
