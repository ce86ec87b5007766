using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.UIShared
{
	public enum UnitsTypes
	{
		None,
		Dimensionless,
		Flow,
		LongLengths,
		Pressure,
		RateOfFlow,
		RateOfPressure,
		RateOfTemperature,
		ShortLengths,
		Temperature,
		Time,
		Volume,
		LinearVelocity,
		Percent,
		Ratio,
		Voltage,
		Signal,
		Electrometer
	}

	public sealed class Units : INotifyPropertyChanged
	{
		private Units(){}
		private Units(EPressureUnits currentUnits)
		{
			m_currentUnits = currentUnits;
			m_displayMultiplier = Multiplier(currentUnits);
			m_displayPressureUnits = PU(currentUnits);
		}

		/// <summary>The pressure units a user can choose for display.</summary>
		public enum EPressureUnits { psi, bar, kPa }

		/// <summary>The display text of a pressure unit.</summary>
		public static string PU(EPressureUnits units)
		{
			switch (units)
			{
				case EPressureUnits.bar: return u18N.BAR;
				case EPressureUnits.kPa: return u18N.KPA;
				default: return u18N.PSI;
			}
		}

		/// <summary>Display value per raw dyn/cm².</summary>
		private static double Multiplier(EPressureUnits units)
		{
			switch (units)
			{
				case EPressureUnits.psi: return 0.000014503773773020923;
				case EPressureUnits.bar: return 0.000001;
				case EPressureUnits.kPa: return 0.0001;
				default:
					throw new InvalidEnumArgumentException("Attempt to set invalid pressure units.", (int)units, typeof(EPressureUnits));
			}
		}

		private PropertyChangedEventHandler ce = null;
		public event PropertyChangedEventHandler PropertyChanged
		{
			// These lock on this instance, so adding and removing handlers from different threads
			// cannot lose a subscription.
			[MethodImpl(MethodImplOptions.Synchronized)] add { ce += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { ce -= value; }
		}

		#region Notifier
		/// <summary>
		/// This is the single shared instance, since both constructors are private. ConvertUnits
		/// reads its multiplier for unmatched pressure text.
		/// </summary>
		private static Units s_notifier = new Units(EPressureUnits.psi); // PSI is the factory default
		public static Units Notifier { get { return s_notifier; } }
		#endregion

		#region Context-Sensitive Properties
		private EPressureUnits m_currentUnits;
		public EPressureUnits CurrentUnits
		{
			get { return m_currentUnits; }
			set
			{
				if (value != m_currentUnits)
				{
					// Display value = raw × multiplier, so under psi a raw 68948 shows as about 1.
					m_displayMultiplier = Multiplier(value);

					// The units are stored only after the switch has accepted the value, so an
					// invalid value throws and leaves the units, multiplier and display text
					// unchanged.
					m_currentUnits = value;				
					m_displayPressureUnits = PU(value);

					// Listeners receive the name "PressureUnits", not "CurrentUnits", so handlers
					// must match on that string. The event is raised only when the units actually
					// change.
					NotifyPropertyChanged("PressureUnits");
				}
			}
		}

		private string m_displayPressureUnits;
		public string DisplayPressureUnits { get { return m_displayPressureUnits; } }

		private double m_displayMultiplier;
		public double DisplayMultiplier { get { return m_displayMultiplier; } }
		#endregion
		
		#region Pressure Units Notification
		private void NotifyPropertyChanged(string propertyName)
		{
			// The handler is copied first so that a listener removed on another thread between the
			// check and the call cannot leave a null delegate to invoke.
			PropertyChangedEventHandler l_ce = this.ce;
			if (l_ce != null) l_ce(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Raw Units and Units Conversion

		/// <summary>
		/// This static method converts from raw units to display units.  It should be used anytime you
		/// want to display on the front panel or UI.
		/// </summary>
		/// <param name="value">Value in raw units</param>
		/// <param name="unit">type of units (pressure, temperature, time, etc.)</param>
		/// <returns>The corresponding value in display units</returns>
		public static double RawToDisplay(double value, UnitsTypes unit)
		{
			QPInfo qpInfo = new QPInfo();
			qpInfo.SetupField(unit);
			return qpInfo.DisplayValue(value);
		}

		/// <summary>
		/// This static method converts from raw units to formatted display text units.  It should be used anytime you
		/// want to display on the front panel or UI.
		/// </summary>
		/// <param name="value">Value in raw units</param>
		/// <param name="unit">type of units (pressure, temperature, time, etc.)</param>
		/// <param name="showUnits">strue or false whether to display eu text with value</param>
		/// <returns>The corresponding formatted value in display units</returns>
		public static string RawToFormat(double value, UnitsTypes unit, bool showUnits)
		{
			QPInfo qpInfo = new QPInfo();
			qpInfo.SetupField(unit);
			return qpInfo.FormatDisplay(value, showUnits);
		}

		/// <summary>
		/// This static method converts from actual units to display units.  It should be used anytime you have
		/// units that are not raw EU text to display units.
		/// </summary>
		/// <param name="d">Value to convert; this parameter is updated after calling this function.</param>
		/// <param name="actualUnits">The actual unit string (PA, psi, hr, min etc.) for the given value.</param>
		/// <param name="unitType">The type of units (pressure, temperature, time, etc.)</param>
		/// <returns>True if converted; false if error occurs while converting.</returns>
		public static bool ConvertUnits(ref double d, string actualUnits, QPInfo info)
		{
			return ConvertUnits(ref d, actualUnits, info.UnitsType);
		}

		public static bool ConvertUnits(ref double d, string actualUnits, UnitsTypes unitType)
		{
			// The result stays true unless a branch below finds the unit text unknown.
			var convertedUnits = true;

			switch (unitType)
			{
				case UnitsTypes.Pressure : 
					switch(GCLists.PressureUnits.Match(actualUnits))
					{
						// Raw is dyn/cm², a tenth of a pascal: 1 PA becomes 10 raw.
						case Agilent.Analytical.WS7890.Client.PressureUnitsEnum.PA  : d *=            10.0; break;
						// This divides by the psi display factor, so 1 psi becomes about 68948
						// raw.
						case Agilent.Analytical.WS7890.Client.PressureUnitsEnum.psi : d /= 0.000014503773773020923; break;
						case Agilent.Analytical.WS7890.Client.PressureUnitsEnum.bar : d *=       1000000.0; break;
						case Agilent.Analytical.WS7890.Client.PressureUnitsEnum.kPa : d *=         10000.0; break;
						// Unrecognized pressure text is treated as already being in the current
						// display units and is still converted, but the method returns false so
						// the caller can tell.
						default:                              d /= s_notifier.DisplayMultiplier; convertedUnits=false; break;
					}
					break;
				case UnitsTypes.Time :
					// Raw time is in minutes: 2 hours becomes 120 and 30 seconds becomes 0.5.
					// Minutes are left as given, and any other text leaves d unchanged and returns
					// false.
					if (actualUnits.Equals(u18N.hour  , StringComparison.OrdinalIgnoreCase)) d *= 60.0;
					else if (actualUnits.Equals(u18N.second, StringComparison.OrdinalIgnoreCase)) d /= 60.0;
					else if (!actualUnits.Equals(u18N.minute, StringComparison.OrdinalIgnoreCase)) convertedUnits = false;
					break;
				default :
					convertedUnits = false;
					break;
			}

			return convertedUnits;
		}


		#endregion
	}
}
