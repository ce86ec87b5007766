using System;
using System.Runtime.InteropServices;

using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl
{
	///<summary>Vial color control.</summary>
	///<remarks>Drivers may choose to override any defined color on any number of vials.
	///<para>The changes will shortly appear in the process status view.</para></remarks>
	[
	Guid("7234512F-4495-4e12-B242-21CEA7874C7B"),
	ClassInterface( ClassInterfaceType.None),
	ComVisible(true)
	]
	public class RCVialColorInfo : IRCVialColorInfo
	{
		/// <summary>
		/// The vial name is null until set, and the color values default to 0.
		/// </summary>
		protected string m_Vial;
		/// <summary>
		/// No range is enforced on the color parts. Any int is stored as given.
		/// </summary>
		protected int m_RGBColorBlue;
		protected int m_RGBColorGreen;
		protected int m_RGBColorRed;

		/// <summary>
		/// Set/Get Vial Name.
		/// </summary>
		public string VialName
		{
			get {return m_Vial;}

			set {m_Vial = value;}
		}//set VialName

		/// <summary>
		/// Set/Get Vial Blue color tone.
		/// </summary>
		public int RGBColorBlue
		{
			get {return m_RGBColorBlue;}

			set {m_RGBColorBlue = value;}
		}//set RGBColorBlue

		/// <summary>
		/// Set/Get Vial Green color tone.
		/// </summary>
		public int RGBColorGreen
		{
			get {return m_RGBColorGreen;}

			set {m_RGBColorGreen = value;}
		}//set RGBColorGreen

		/// <summary>
		/// Set/Get Vial Red color tone.
		/// </summary>
		public int RGBColorRed
		{
			get {return m_RGBColorRed;}

			set {m_RGBColorRed = value;}
		}//set RGBColorRed
	}//RCVialColorInfo
}//ns Agilent.RapidControl
