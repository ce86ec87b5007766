/*
 * Provides settable trace descriptions behind the IRC trace-info interfaces. TraceInfoExHelper
 * keeps a device short name, a signal index and a detector position, and its SignalID property
 * either joins them into one string or splits such a string back into the three parts.
 * TraceInfoBaseHelper adds name, axis and detector text. Of the derived classes, only the monitor
 * class forwards the five-argument constructor, so the others are filled through setters.
 */
using System;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.DataHelper
{
    public class TraceInfoExHelper : IRCTraceInfoEx
    {
        string m_deviceShortName; // Example: "FID"
        int m_SignalIndex; // Example: 1
        string m_detectorPositionID;	//Example: "A"

        public string DeviceShortName
        {
            get { return m_deviceShortName; }
            set { m_deviceShortName = value; }
        }

        public int SignalIndex
        {
            get { return m_SignalIndex; }
            set { m_SignalIndex = value; }
        }

        public string DetectorPositionID
        {
            get { return m_detectorPositionID; }
            set { m_detectorPositionID = value; }
        }

        /// <summary>
        /// The getter joins name, index and position with no separator. A null name or position
        /// adds nothing, so an instance with default fields yields "0".
        /// </summary>
        public string SignalID
        {
            get { return m_deviceShortName +
                    m_SignalIndex.ToString() + m_detectorPositionID; }

            // The setter splits by position, not by content. The last character is the detector
            // position, the one before it must be a valid single-digit signal number, and
            // everything earlier is the name. For "TCD2B" the index is 3, '2' parses to 2, the
            // name becomes "TCD" and the position "B".
            set
            {
                int currSIndIndex;
                // A null value throws NullReferenceException here, before any field changes.
                int len = value.Length;

                currSIndIndex = len - 2; // SignalID string always contains at least one char for Signal Index and
                //one character for detector position ID.
                //Example: "FID1A"  In this case currSIndIndex == 3

                if (currSIndIndex < 1)
                { return; }// Invalid SignalID.

                int currSignalIndex;
                // A non-digit makes TryParse fail and leaves currSignalIndex at 0, which the check
                // below rejects. That check also rejects any digit above MaxSignals, as in
                // "FID7A". Values shorter than three characters are rejected by the check above.
                // Every rejected value returns silently with all fields unchanged.
                int.TryParse(value.Substring(currSIndIndex, 1), out currSignalIndex);

                if (!Definitions.IsSignalNumberValid(currSignalIndex))
                { return;}// Invalid SignalID.

                // All three fields are written only after both checks pass, so a rejected value
                // never causes a partial update.
                m_SignalIndex = currSignalIndex;
                m_deviceShortName = value.Substring(0, currSIndIndex);
                m_detectorPositionID = value.Substring(currSIndIndex + 1);
            }
        }
    }


    public class TraceInfoBaseHelper : TraceInfoExHelper, IRCTraceInfoBase
    {
        string m_TraceName; // e.g. "Signal 1"
        double m_YAxisMult; // e.g. 1
        string m_YAxisTitle; // e.g. "1000 counts"
        string m_DetectorName;

        public TraceInfoBaseHelper(string signalId, string traceName,
            string detectorName, string yAxisTitle, double yAxisMult)	
        {
            // SignalID is assigned through its setter. An identifier that fails the checks is
            // dropped silently, leaving name, index and position at null, 0 and null, while the
            // other four arguments are still stored.
            SignalID = signalId;
            m_TraceName = traceName;
            m_DetectorName = detectorName;
            m_YAxisTitle = yAxisTitle;
            m_YAxisMult = yAxisMult;
        }

        public TraceInfoBaseHelper() { }

        public string TraceName 
        { 
            get { return m_TraceName; }
            set { m_TraceName = value; }
        }

        public double YAxisMult
        {
            get { return m_YAxisMult; }
            set { m_YAxisMult = value; }
        }
        
        public string YAxisTitle 
        {
            get { return m_YAxisTitle; }
            set { m_YAxisTitle = value; }
        }

        public string DetectorName
        {
            get { return m_DetectorName; }
            set { m_DetectorName = value; }
        }
    }


    /// <summary>
    /// There is no explicit constructor, so instances start from the parameterless base constructor
    /// with an empty identity and are filled through setters.
    /// </summary>
    public class ChromTraceInfoHelper : TraceInfoBaseHelper, IRCChromTraceInfo
    {
        bool m_IsIntegrable;
        bool m_WantMultiChannnel;
        bool m_IsEquidistant;
        IRCChemStationTraceInfo m_ChemStationTraceInfo;

        public bool IsIntegrable
        { 
            get { return m_IsIntegrable; }
            set { m_IsIntegrable = value; }
        }

        public bool WantMultiChannnel
        {
            get { return m_WantMultiChannnel;  }
            set { m_WantMultiChannnel = value; }
        }

        public bool IsEquidistant
        {
            get { return m_IsEquidistant; }
            set { m_IsEquidistant = value; }
        }

        public IRCChemStationTraceInfo ChemStationTraceInfo 
        {
            get { return m_ChemStationTraceInfo; }
            set { m_ChemStationTraceInfo = value; }
        }
    }

    public class UVSpectrumTraceInfo : TraceInfoBaseHelper, IRCUVSpectrumTraceInfo
    {
        int m_Type;
        double m_XAxisMult;
        string m_XAxisTitle;
        IRCChemStationTraceInfo m_ChemStationTraceInfo;

        public int Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public double XAxisMult
        {
            get { return m_XAxisMult; }
            set { m_XAxisMult = value; }
        }

        public string XAxisTitle
        {
            get { return m_XAxisTitle; }
            set { m_XAxisTitle = value; }
        }

        public IRCChemStationTraceInfo ChemStationTraceInfo
        {
            get { return m_ChemStationTraceInfo; }
            set { m_ChemStationTraceInfo = value; }
        }
    }

    public class AuxTraceInfoHelper : TraceInfoBaseHelper, IRCAuxTraceInfo
    {
        IRCChemStationTraceInfo m_ChemStationTraceInfo;
        public IRCChemStationTraceInfo ChemStationTraceInfo
        {
            get { return m_ChemStationTraceInfo; }
            set { m_ChemStationTraceInfo = value; }
        }
    }

    /// <summary>
    /// Adds no members. It carries only the base data under IRCExpectedTraceInfo and starts with
    /// every field at its default.
    /// </summary>
    public class ExpectedTraceInfoHelper : TraceInfoBaseHelper, IRCExpectedTraceInfo
    {

    }

    public class MonitorTraceInfoHelper : TraceInfoBaseHelper, IRCMonitorTraceInfo
    {
        public MonitorTraceInfoHelper(
            string signalId, string traceName, string detectorName, string yAxisTitle, double yAxisMult)
            : base(signalId, traceName, detectorName, yAxisTitle, yAxisMult)
        {
        }
    }
}
