/*
 * Serializable holder for the values a wizard collects: injector settings, inlet temperature, oven
 * start values, the first ramp, vent and purge settings, and the instrument pressure unit. Many
 * values have a paired Included flag, which this class stores but never reads. Setting
 * SyringeCapacity or InjectorModelNumber recomputes the allowed injection volume range, and
 * IsInjectionVolumeOutOfRange checks against it. IsInjectionRateOutOfRange instead derives its
 * range from the syringe capacity each time it is called.
 */
using System;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;
using static Agilent.Analytical.UIShared.Units;
using SolventVentCalculator;

namespace Agilent.Analytical.GC7890.GCModel
{
    [Serializable()]
    public class WizardData
    {
        #region private fields

        // ==== Injector ====
        private double m_injectionVolume = -12.5;
        private int m_injectionVolumePercent = 10;
        /// <summary>
        /// Starting volume bounds, used until SyringeCapacity or InjectorModelNumber is set; after
        /// that, both bounds come from UpdateInjectionVolumeRange.
        /// </summary>
        private double m_injectionVolumeMin = 0.1;
        private double m_injectionVolumeMax = 10000;
        private double m_inletTemperature = 130;
        /// <summary>
        /// Compared with the spot injector model number in IsSpot, which selects the volume and
        /// rate ranges.
        /// </summary>
        private string m_InjectorModelNumber = String.Empty;

        // ==== Pressure Unit ====
        private EPressureUnits theGCPressureUnits = EPressureUnits.psi;  // Instrument pressure unit.


        #endregion

        #region backing field

        /// <summary>
        /// Each Included flag below pairs with the value of the same name; this class only stores
        /// them.
        /// </summary>
        private bool m_injectionVolumeIncluded;

        private bool m_inletTemperatureIncluded;

        private double m_initialHoldTime;
        private bool m_initialHoldTimeIncluded;

        private double m_firstRampRate;
        private bool m_firstRampRateIncluded;

        private double m_firstTemperature;
        private bool m_firstTemperatureIncluded;

        private double m_firstHoldTime;
        private bool m_firstHoldTimeIncluded;

        private double m_ventTime;
        private bool m_ventTimeIncluded;

        private double m_ventPressure;
        private bool m_ventPressureIncluded;

        private double m_ventFlowRate;
        private bool m_ventFlowRateIncluded;

        private double m_purgeTime;
        private bool m_purgeTimeIncluded;

        private double m_purgeFlowRate;
        private bool m_purgeFlowRateIncluded;

        private double m_injectionRate;
        private bool m_injectionRateIncluded;

        private double m_ovenInitialTemperature;
        private bool m_ovenInitialTemperatureIncluded;

        private double m_ovenInitialHoldTime;
        private bool m_ovenInitialHoldTimeIncluded;

        /// <summary>
        /// Read by UpdateInjectionVolumeRange and IsInjectionRateOutOfRange; it is zero until set.
        /// </summary>
        private double m_SyringeCapacity;

        #endregion

        #region public properties
        /// <summary>
        /// Checked against InjectionVolumeMin and InjectionVolumeMax by
        /// IsInjectionVolumeOutOfRange; setting it does not recompute or clamp anything.
        /// </summary>
        public double InjectionVolume            // The injection volume. (uL)
        {
            get
            {
                return m_injectionVolume;
            }
            set
            {
                m_injectionVolume = value;
            }
        }
        public bool InjectionVolumeIncluded
        {
            get
            {
                return m_injectionVolumeIncluded;
            }
            set
            {
                m_injectionVolumeIncluded = value;
            }
        }
        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        public int InjectionVolumePercent
        {
            get
            {
                return m_injectionVolumePercent;
            }
            set
            {
                m_injectionVolumePercent = value;
            }
        }
        /// <summary>
        /// Starts at 130 from its field initializer; it is stored only, with no range check in this
        /// class.
        /// </summary>
        public double InletTemperature
        {
            get
            {
                return m_inletTemperature;
            }
            set
            {
                m_inletTemperature = value;
            }
        }
        public bool InletTemperatureIncluded
        {
            get
            {
                return m_inletTemperatureIncluded;
            }
            set
            {
                m_inletTemperatureIncluded = value;
            }
        }

        /// <summary>
        /// The initial hold, first ramp rate, first temperature and first hold below are plain
        /// stored values with no range checks here.
        /// </summary>
        public double InitialHoldTime
        {
            get
            {
                return m_initialHoldTime;
            }
            set
            {
                m_initialHoldTime = value;
            }
        }

        public bool InitialHoldTimeIncluded
        {
            get
            {
                return m_initialHoldTimeIncluded;
            }
            set
            {
                m_initialHoldTimeIncluded = value;
            }
        }

        public double FirstRampRate
        {
            get
            {
                return m_firstRampRate;
            }
            set
            {
                m_firstRampRate = value;
            }
        }

        public bool FirstRampRateIncluded
        {
            get
            {
                return m_firstRampRateIncluded;
            }
            set
            {
                m_firstRampRateIncluded = value;
            }
        }

        public double FirstTemperature
        {
            get
            {
                return m_firstTemperature;
            }
            set
            {
                m_firstTemperature = value;
            }
        }

        public bool FirstTemperatureIncluded
        {
            get
            {
                return m_firstTemperatureIncluded;
            }
            set
            {
                m_firstTemperatureIncluded = value;
            }
        }

        public double FirstHoldTime
        {
            get
            {
                return m_firstHoldTime;
            }
            set
            {
                m_firstHoldTime = value;
            }
        }

        public bool FirstHoldTimeIncluded
        {
            get
            {
                return m_firstHoldTimeIncluded;
            }
            set
            {
                m_firstHoldTimeIncluded = value;
            }
        }

        /// <summary>
        /// The vent and purge values are stored only; no method here relates them to each other.
        /// </summary>
        public double VentTime
        {
            get
            {
                return m_ventTime;
            }
            set
            {
                m_ventTime = value;
            }
        }

        public bool VentTimeIncluded
        {
            get
            {
                return m_ventTimeIncluded;
            }
            set
            {
                m_ventTimeIncluded = value;
            }
        }
        public double VentPressure
        {
            get
            {
                return m_ventPressure;
            }
            set
            {
                m_ventPressure = value;
            }
        }

        public bool VentPressureIncluded
        {
            get
            {
                return m_ventPressureIncluded;
            }
            set
            {
                m_ventPressureIncluded = value;
            }
        }

        public double VentFlowRate
        {
            get
            {
                return m_ventFlowRate;
            }
            set
            {
                m_ventFlowRate = value;
            }
        }

        public bool VentFlowRateIncluded
        {
            get
            {
                return m_ventFlowRateIncluded;
            }
            set
            {
                m_ventFlowRateIncluded = value;
            }
        }

        public double PurgeTime
        {
            get
            {
                return m_purgeTime;
            }
            set
            {
                m_purgeTime = value;
            }
        }

        public bool PurgeTimeIncluded
        {
            get
            {
                return m_purgeTimeIncluded;
            }
            set
            {
                m_purgeTimeIncluded = value;
            }
        }

        public double PurgeFlowRate
        {
            get
            {
                return m_purgeFlowRate;
            }
            set
            {
                m_purgeFlowRate = value;
            }
        }

        public bool PurgeFlowRateIncluded
        {
            get
            {
                return m_purgeFlowRateIncluded;
            }
            set
            {
                m_purgeFlowRateIncluded = value;
            }
        }

        /// <summary>
        /// Checked by IsInjectionRateOutOfRange against bounds derived from SyringeCapacity.
        /// </summary>
        public double InjectionRate
        {
            get
            {
                return m_injectionRate;
            }
            set
            {
                m_injectionRate = value;
            }
        }

        public bool InjectionRateIncluded
        {
            get
            {
                return m_injectionRateIncluded;
            }
            set
            {
                m_injectionRateIncluded = value;
            }
        }

        /// <summary>
        /// Stored only, like the other oven values; no check in this class reads them.
        /// </summary>
        public double OvenInitialTemperature
        {
            get { return m_ovenInitialTemperature; }
            set { m_ovenInitialTemperature = value; }
        }

        public bool OvenInitialTemperatureIncluded
        {
            get 
            {
                return m_ovenInitialTemperatureIncluded;
            }
            set
            {
                m_ovenInitialTemperatureIncluded = value;
            }
        }

        public double OvenInitialHoldTime
        {
            get 
            { 
                return m_ovenInitialHoldTime; 
            }
            set { m_ovenInitialHoldTime = value; }
        }

        public bool OvenInitialHoldTimeIncluded
        {
            get
            {
                return m_ovenInitialHoldTimeIncluded;
            }
            set
            {
                m_ovenInitialHoldTimeIncluded = value;
            }
        }
        // The Syringe Capacity.
        public double SyringeCapacity
        {
            get
            {
                return m_SyringeCapacity;
            }
            set
            {
                m_SyringeCapacity = value;
                // Recomputes the volume range from the new capacity and the current model number.
                UpdateInjectionVolumeRange();
            }
        }
        // Injector Model Number.
        public string InjectorModelNumber
        {
            get
            {
                return m_InjectorModelNumber;
            }
            set
            {
                m_InjectorModelNumber = value;
                // The range depends on whether the model is the spot injector, so it is recomputed
                // when the model changes. Setting the two properties in either order leaves the
                // same final range.
                UpdateInjectionVolumeRange();
            }
        }
        // The GC pressure unit.
        public EPressureUnits GCPressureUnits
        {
            // Starts as psi; stored only, and no value in this class is converted with it.
            get
            {
                return theGCPressureUnits;
            }
            set
            {
                theGCPressureUnits = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Formats one value with a composite format string and appends the unit after a space; for
        /// example, "{0:F1}", 2.5 and "uL" give "2.5 uL". A null unit adds nothing. If
        /// string.Format throws, for a null or malformed format, the result is null.
        /// </summary>
        public string Format_One_Param(string format, object value, string unit)
        {
            string rtn = null;
            // Avoid possible exception.
            try
            {
                rtn = string.Format(format, value);
                // Add unit if the string.Format() function doesn't throw an exception.
                if (unit != null)
                {
                    rtn += " " + unit;
                }
            }
            catch { }
            return rtn;
        }
        #endregion

        #region private methods
        // Inject model is Spot or not.
        public bool IsSpot()
        {
            const string CTG4513ASn = "G4513A"; // Spot Injector.
            // An exact, case-sensitive match on the model number; any other text, including
            // different casing, counts as not spot.
            if (InjectorModelNumber == CTG4513ASn)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The injection volume bounds as last computed; they change only through the
        /// SyringeCapacity and InjectorModelNumber setters.
        /// </summary>
        public double InjectionVolumeMin
        {
            get { return m_injectionVolumeMin; }
        }

        public double InjectionVolumeMax
        {
            get { return m_injectionVolumeMax; }
        }

        /// <summary>
        /// Spot injectors allow 1% to 50% of the syringe capacity, others 2% to 50%. For a capacity
        /// of 10 that is 0.1 to 5 for spot and 0.2 to 5 otherwise.
        /// </summary>
        private void UpdateInjectionVolumeRange()
        {
            if (IsSpot())
            {
                m_injectionVolumeMin = SyringeCapacity * 0.01;
                m_injectionVolumeMax = SyringeCapacity * 0.5;
            }
            else
            {
                m_injectionVolumeMin = SyringeCapacity * 0.02;
                m_injectionVolumeMax = SyringeCapacity * 0.5;
            }
        }
        #endregion

        /// <summary>
        /// Is injection rate out of range
        /// </summary>
        public bool IsInjectionRateOutOfRange()
        {
            // The default bounds are 0.2 and 600 times the syringe capacity. The spot injector
            // replaces only the lower bound: 1 below a capacity of 25, 2 at exactly 25, and 0.06
            // times the capacity above 25. For example, capacity 10 gives 2 to 6000 for other
            // injectors and 1 to 6000 for spot; capacity 100 gives 6 to 60000 for spot.
            double minInjRateType = (m_SyringeCapacity * 0.2);
            double maxInjRateType = (m_SyringeCapacity * 600);
            // Spot injector.
            if (IsSpot() == true)
            {
                if (m_SyringeCapacity < 25)
                {
                    minInjRateType = 1;
                }
                else if (m_SyringeCapacity == 25)
                {
                    minInjRateType = 2;
                }
                else
                {
                    minInjRateType = m_SyringeCapacity * 0.06;
                }
            }
            // Both bounds are inclusive: a rate equal to either bound is in range.
            if (InjectionRate < minInjRateType || InjectionRate > maxInjRateType)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Is injection volume out of range.
        /// </summary>
        /// <returns></returns>
        public bool IsInjectionVolumeOutOfRange()
        {
            // Uses the stored bounds, inclusive at both ends; before either setter runs, these are
            // 0.1 and 10000.
            if (InjectionVolume < m_injectionVolumeMin || InjectionVolume > m_injectionVolumeMax)
                return true;
            return false;
        }

        /// <summary>
        /// Current solvent id.
        /// </summary>
        private SolventVentCalculator.SolventEnum m_currentSolventID;
        /// <summary>
        /// Stored only; nothing in this class reads the selected solvent.
        /// </summary>
        public SolventVentCalculator.SolventEnum CurrentSolventID
        {
            get { return m_currentSolventID; }
            set { m_currentSolventID = value; }
        }
    }
}
