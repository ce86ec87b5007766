/*
 * Holds solvent constants read from XML and looks them up by solvent. SolventContainer keeps a
 * Solvent array that XmlSerializer fills from "solvent" elements. GetSolvent uses a SolventEnum
 * member's integer value as the array index, so the XML must list solvents in the same order as
 * SolventEnum. Names become enum members by turning spaces into underscores. ToXmlString and
 * DeserializeToObject convert a whole container to and from XML text.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace SolventVentCalculator {
	#region Xml Serialization Classes
	/// <summary>
	/// This class represents the XML serialized Solvent object
	/// </summary>
	[XmlRootAttribute("solvent")]
	public class Solvent {

		private string _Name;
		private double _A_constant;
		private double _B_constant;
		private double _MolWeight;
		private double _Density;
		private double _BoilingPoint;

		/// <summary>
		/// Public contructor for XML serailization
		/// </summary>
		public Solvent () { }

		/// <summary>
		/// Arguments go in field order: name, A, B, molecular weight, density, boiling point.
		/// </summary>
		public Solvent ( string n, double a, double b, double m, double d, double bp ) {
			this._Name = n;
			this._A_constant = a;
			this._B_constant = b;
			this._MolWeight = m;
			this._Density = d;
			this._BoilingPoint = bp;
		}






		/// <summary>
		/// The Name property
		/// </summary>
		[XmlElement("name")]
		public string Name {
			get { return _Name; }
			set { _Name = value; }
		}
		/// <summary>
		/// The A constant property
		/// </summary>
		[XmlElement("a-value")]
		public double A_constant {
			get { return _A_constant; }
			set { _A_constant = value; }
		}
		/// <summary>
		/// The B constant property
		/// </summary>
		[XmlElement("b-value")]
		public double B_constant {
			get { return _B_constant; }
			set { _B_constant = value; }
		}
		/// <summary>
		/// The Moles weight property
		/// </summary>
		[XmlElement("molweight")]
		public double MolWeight {
			get { return _MolWeight; }
			set { _MolWeight = value; }
		}
		/// <summary>
		/// The Density property
		/// </summary>
		[XmlElement("density")]
		public double Density {
			get { return _Density; }
			set { _Density = value; }
		}
		/// <summary>
		/// The Boiling point property
		/// </summary>
		[XmlElement("boilingpoint")]
		public double BoilingPoint {
			get { return _BoilingPoint; }
			set { _BoilingPoint = value; }
		}

		public SolventEnum SolventType {
			get {
				// For example, "carbon disulfide" parses to carbon_disulfide. The parse is
				// case-sensitive and throws if the name matches no member.
				return (SolventEnum) Enum.Parse ( typeof ( SolventEnum ), _Name.Replace ( ' ', '_' ) );
			}
		}
	}

	/// <summary>
	/// This class represents the XML serialized collection of Solvent objects
	/// </summary>
	[XmlRootAttribute("solvents")]
	public class SolventContainer {

		/// <summary>
		/// Stays null until the serializer or the setter assigns it. Element i must be the solvent
		/// whose SolventEnum value is i.
		/// </summary>
		Solvent[] solventArray;

		/// <summary>
		/// Public contructor for XML serailization
		/// </summary>
		public SolventContainer () {
			solventArray = null;
		}

		[XmlElement("solvent")]
		public Solvent[] solvents {
			get { return solventArray; }
			set {
				// A null assignment keeps the current array instead of clearing it.
				if ( value == null )
					return;
				// Copies the element references into a new array, so resizing the caller's array
				// later does not affect this container.
				this.solventArray = new Solvent[value.Length];
				Solvent[] arr = (Solvent[]) value;
				for ( int i = 0; i < solventArray.Length; i++ )
					this.solventArray[i] = arr[i];
			}
		}

		public Solvent GetSolvent ( SolventEnum solvent ) {
			object x1 = Enum.ToObject ( typeof ( SolventEnum ), solvent );
			// For example, methanol has value 7, so the eighth solvent element is returned. Fewer
			// elements than the enum has members throws IndexOutOfRangeException.
			return solventArray[(int) x1];
		}

		public Solvent GetSolvent ( string solventName ) {
			// For example, "diethyl ether" becomes diethyl_ether, value 9. A null name throws
			// before parsing.
			object x = Enum.Parse ( typeof ( SolventEnum ), solventName.Replace ( ' ', '_' ) );
			return GetSolvent ( (SolventEnum) x );
		}

		public string ToXmlString () {
			StringBuilder outputBuilder = new StringBuilder ();
			XmlWriter outputWriter = XmlWriter.Create ( outputBuilder );

			XmlSerializer ser = new XmlSerializer ( typeof ( SolventContainer ) );
			ser.Serialize ( outputWriter, this );
			// Closing flushes the writer; reading the builder before this could return incomplete
			// XML.
			outputWriter.Close ();

			return outputBuilder.ToString ();
		}

		public static SolventContainer DeserializeToObject ( string serializedObjectXml ) {
			StringReader sr = new StringReader ( serializedObjectXml );
			XmlTextReader reader = new XmlTextReader ( sr );
			// With no resolver, external resources referenced by the XML are not loaded while
			// reading.
			reader.XmlResolver = null;
			XmlSerializer ser = new XmlSerializer ( typeof ( SolventContainer ) );

			SolventContainer newObject = (SolventContainer) ser.Deserialize ( reader );
			return newObject;
		}
	}
	#endregion
	#region Enums
	public enum PressureBase {
		Absolute,
		Gauge
	}
	public enum Units {
		KPA,
		PSI,
		BAR
	}
	/// <summary>
	/// Declaration order sets the indexes GetSolvent uses, so reordering or inserting members
	/// changes which array element each solvent returns.
	/// </summary>
	public enum SolventEnum {
		acetone,
		acetonitrile,
		dichloromethane,
		pentane,
		hexane,
		heptane,
		ethanol,
		methanol,
		carbon_disulfide,
		diethyl_ether,
		ethyl_acetate,
		chloroform,
		isooctane,
		cyclohexane,
		isopropanol,
		water,
		dioxane,
		toluene
	}
	#endregion
}
