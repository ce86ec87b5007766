using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ProcessInterfaces;


namespace Agilent.RapidControl {
    /// <summary>
    /// Interface for data about sample injection
    /// </summary>
    [Guid("1E0E70AC-0E5E-4716-A785-6F7DE51914C1"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class RCInjectionInfo : IRCInjectionInfo {
        /// <summary>
        /// Array of injectors
        /// </summary>
        public IRCInjectorType[] Injectors {
            /// <summary><para>Get the array of injectors</para></summary>
            get {
                // The stored array itself is returned, so writing to its elements changes this
                // object. Its value can be the initial empty array, an array set by the caller, or
                // null after Injectors_Clear.
                return(m_Injectors);
            }//get

			/// <summary><para>Set the array of injectors</para></summary>

            set {
                // The caller's array is stored without copying, and null is accepted. Later edits
                // the caller makes to that array show up here.
                m_Injectors = value;
            }//set
        }//Injectors

        /// <summary>
        /// Get the count for the injectors
        /// </summary>
        /// <returns>Length of injectors array</returns>
        public int Injectors_GetCount() {
            // Both a null array (after Injectors_Clear) and the initial empty array give 0.
            int returnvalue = 0;

            if (m_Injectors != null) {
                returnvalue = m_Injectors.Length;
            }
            return (returnvalue);
        }//Injectors_GetCount

        /// <summary>
        /// Clear the injection data array
        /// </summary>
        public void Injectors_Clear() {
            m_Injectors = null;
        }//Injectors_Clear

        /// <summary>
        /// Get injection data for specific injection location index
        /// </summary>
		/// <param name="index">index Index of injector in list of injectors</param>
		/// <param name="injector">Returns IRCInjectorType interface</param>
        public void Injectors_GetAt(int index, out IRCInjectorType injector) {
            // Out of range, negative or after a clear, the result is null and no exception is
            // thrown.
            injector = null;

            if (m_Injectors != null && index >= 0 && index < m_Injectors.Length) {
                injector = m_Injectors[index];
            }
        }//Injectors_GetAt

        /// <summary>
        /// Add injection data for a new position
        /// </summary>
		/// <param name="injector">Reference to Injector</param>
        /// <returns>True if ok, false if failed</returns>
        public bool Injectors_Add(IRCInjectorType injector) {
            // A null injector leaves the array untouched and returns false.
            bool returnvalue = false;
            // Each add builds a new array one longer. For example, holding 2 injectors and adding
            // 1 stores a new array of 3, while a reference taken earlier from Injectors still has
            // 2.
            List<IRCInjectorType> injectorList = new List<IRCInjectorType>();

            // Handles the null left by Injectors_Clear, so adding after a clear starts a fresh
            // array.
            if (m_Injectors != null) {
                injectorList.AddRange(m_Injectors);
            }

            if (injector != null) {
                injectorList.Add(injector);
                m_Injectors = injectorList.ToArray();
                returnvalue = true;
            }

            return (returnvalue);
        }//Injectors_Add

        /// <summary>
        /// Starts empty rather than null, so Injectors returns an empty array until a clear or an
        /// explicit null is set.
        /// </summary>
        private IRCInjectorType[] m_Injectors = new IRCInjectorType[0];
    }//RCInjectionInfo

    /// <summary>
    /// Data for injector type information
    /// </summary>
    [Guid("A6A16F65-56CB-48ef-8F1E-5408C8B46B16"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
	public class RCInjectorType : IRCInjectorType {
        /// <summary>
        /// Injection and NextInjection are independent. Neither is filled or checked against the
        /// other here.
        /// </summary>
        private IRCInjectionType m_Injection;
        private IRCInjectionType m_NextInjection;
        private String m_InjectorID;

        /// <summary>
        /// Injection data
        /// </summary>
        public IRCInjectionType Injection {
            /// <summary><para>Get the injection data</para></summary>
            get {
                return(m_Injection);
            }//get

			/// <summary><para>Set the injection data</para></summary>
            set {
                m_Injection = value;
            }//set
        }//Injection

        /// <summary>
        /// Next injection
        /// </summary>
        public IRCInjectionType NextInjection {
            /// <summary><para>Get the next injection data</para></summary>
            get {
                return(m_NextInjection);
            }//get

			/// <summary><para>Set the next injection data</para></summary>
            set {
                m_NextInjection = value;
            }//set
        }//NextInjection

        /// <summary>
        /// Injector identifier
        /// </summary>
        public String InjectorTypeID {
           /// <summary><para>Get the injector identifier</para></summary>
           get {
                return(m_InjectorID);
            }//get

			/// <summary><para>Set the injector identifier</para></summary>
            set {
                m_InjectorID = value;
            }//set
        }//InjectorTypeID
    }//RCInjectorType

    /// <summary>
    /// Data about injection
    /// </summary>
    [Guid("924666F4-A88A-4c92-B707-367EFFF4C04B"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class RCInjectionType : IRCInjectionType {
        private String m_OnSampleIDMismatch;
        private String m_SampleID;
        private String m_Vial;
        /// <summary>
        /// Volume and its flag are stored separately. Setting the volume does not set
        /// VolumeSpecified, and 0 is a legal stored value.
        /// </summary>
        private double m_Volume;
        private bool m_VolumeSpecified;

        /// <summary>
        /// Set the value for OnSampleIDMismatch
        /// </summary>
        public String OnSampleIDMismatch {
            /// <summary>
			/// <para>Get the OnSampleIDMismatch setting</para>
			/// </summary>
            get {
                return(m_OnSampleIDMismatch);
            }//get

			/// <summary><para>Set the OnSampleIDMismatch setting</para></summary>
			set {
                m_OnSampleIDMismatch = value;
            }//set
        }//OnSampleIDMismatch

        /// <summary>
        /// Sample identifier
        /// </summary>
        public String SampleID {
            /// <summary><para>Get the sample identifier</para></summary>
            get {
                return(m_SampleID);
            }//get

			/// <summary><para>Set the sample identifier</para></summary>
			set {
                m_SampleID = value;
            }//set
        }//SampleID

        /// <summary>
        /// Vial position
        /// </summary>
        public String InjectionVial {
            /// <summary><para>Get the vail position</para></summary>
            get {
                return(m_Vial);
            }//get

			/// <summary><para>Set the vial position</para></summary>
			set {
                m_Vial = value;
            }//set
        }//Vial

        /// <summary>
        /// Injection volume, if 0 then use default specified by driver or method
        /// </summary>
        public double InjectionVolume {
            /// <summary><para>Get the injection volume</para></summary>
            get {
                return(m_Volume);
            }//get

			/// <summary><para>Set the injection volume</para></summary>
			set {
                m_Volume = value;
            }//set
        }//Volume

        /// <summary>
        /// Is volume field is valid (For MasterMaps)
        /// </summary>
        public bool VolumeSpecified {
             /// <summary><para>Get the volume specified flag</para></summary>
            get {
                return(m_VolumeSpecified);
            }//get

			/// <summary><para>Set the volume specified flag</para></summary>
			set {
                m_VolumeSpecified = value;
            }//set
        }//VolumeSpecified
    }//RCInjectionType
}//ns
