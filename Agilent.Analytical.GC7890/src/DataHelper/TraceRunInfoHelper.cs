/*
 * Provides settable run-time descriptions of traces: run time, sampling frequency, name and axis
 * values, plus acquisition settings for each trace kind. TraceRunInfoBaseHelper extends
 * TraceInfoExHelper, so it shares the device name, signal index, position and SignalID parsing,
 * but keeps its own name and axis fields. The chromatogram, UV spectrum and auxiliary classes hold
 * references of the interface types that the small post-run, signal-association and scaling
 * classes at the end implement. Those small classes take their initial values through
 * constructors, while the larger classes are populated only through setters.
 */
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.DataHelper
{
    /// <summary>
    /// Derives from TraceInfoExHelper rather than TraceInfoBaseHelper, so it has no DetectorName
    /// and no five-argument constructor. TraceName, YAxisMult and YAxisTitle are separate fields
    /// declared here.
    /// </summary>
    public class TraceRunInfoBaseHelper : TraceInfoExHelper, IRCTraceRunInfoBase
    {
        double m_RunTime;
        double m_SampleFreq;
        string m_TraceName;
        double m_YAxisMult;
        string m_YAxisTitle;

        public double RunTime
        {  
            get { return m_RunTime; }
            set { m_RunTime = value; }
        }
        
        public double SampleFreq
        {
            get { return m_SampleFreq; }
            set { m_SampleFreq = value; }
        }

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
    }
    
    /// <summary>
    /// Has no constructor, so PostRunACQ and SignalAssociation stay null and the flags stay false
    /// until they are assigned.
    /// </summary>
    public class ChromTraceRunInfoHelper : TraceRunInfoBaseHelper, IRCChromTraceRunInfo
    {
        bool m_Acquire;
        bool m_IsIntegrable;
        /// <summary>
        /// Holds the reference it is given, so later changes made through the same post-run object
        /// also show through this property.
        /// </summary>
        IRCTraceRunInfoPostRunACQ m_PostRunACQ;
        double m_RunDelayTime;
        IRCChromTraceRunInfoSignalAssociation m_SignalAssociation;
        bool m_IsEquidistant; // there is only raw trace data available

        public bool Acquire
        {
            get { return m_Acquire; }
            set { m_Acquire = value; }
        }

        public bool IsIntegrable
        {
            get { return m_IsIntegrable; }
            set { m_IsIntegrable = value; }
        }

        public IRCTraceRunInfoPostRunACQ PostRunACQ
        {
            get { return m_PostRunACQ; }
            set { m_PostRunACQ = value; }
        }

        public double RunDelayTime
        {
            get { return m_RunDelayTime; }
            set { m_RunDelayTime = value; }
        }

        public IRCChromTraceRunInfoSignalAssociation SignalAssociation 
        {
            get { return m_SignalAssociation; }
            set { m_SignalAssociation = value; }
        }
        
        public bool IsEquidistant
        {
            get { return m_IsEquidistant; }
            set { m_IsEquidistant = value; }
        }

    }

    /// <summary>
    /// No check ties FromWavelength, ToWavelength and Step together. Any values, including a start
    /// above the end or a zero step, are stored as given.
    /// </summary>
    public class UVSpectrumTraceRunInfoHelper : TraceRunInfoBaseHelper, IRCUVSpectrumTraceRunInfo
    {
        bool m_Acquire;
        bool m_EnabledBackgroundSpectrum;
        double m_FromWavelength;
        IRCTraceRunInfoPostRunACQ m_PostRunACQ;
        double m_RunDelayTime;

        IRCChromTraceRunInfoSignalAssociation m_SignalAssociation;  
        double m_Step;
        double m_ToWavelength;

        public bool Acquire
        {
            get { return m_Acquire; }
            set { m_Acquire = value; }
        }

        public bool EnabledBackgroundSpectrum
        {
            get { return m_EnabledBackgroundSpectrum; }
            set { m_EnabledBackgroundSpectrum = value; }
        }

        public double FromWavelength
        {
            get { return m_FromWavelength; }
            set { m_FromWavelength = value; }
        }

        public IRCTraceRunInfoPostRunACQ PostRunACQ
        {
            get { return m_PostRunACQ; }
            set { m_PostRunACQ = value; }
        }

        public double RunDelayTime
        {
            get { return m_RunDelayTime; }
            set { m_RunDelayTime = value; }
        }

        public IRCChromTraceRunInfoSignalAssociation SignalAssociation
        {
            get { return m_SignalAssociation; }
            set { m_SignalAssociation = value; }
        }

        public double Step
        {
            get { return m_Step; }
            set { m_Step = value; }
        }

        public double ToWavelength
        {
            get { return m_ToWavelength; }
            set { m_ToWavelength = value; }
        }

    }

    /// <summary>
    /// Unlike the chromatogram and UV classes, it has no Acquire flag or delay time, but it holds a
    /// scaling object alongside the post-run settings.
    /// </summary>
    public class AuxTraceRunInfoHelper : TraceRunInfoBaseHelper, IRCAuxTraceRunInfo
    {
        bool m_AdjustRunTime;
        IRCTraceRunInfoPostRunACQ m_PostRunACQ;
        IRCTraceRunInfoScaling m_Scaling;
        
        public bool AdjustRunTime 
        { 
            get { return m_AdjustRunTime; }
            set { m_AdjustRunTime = value; }
        }

        public IRCTraceRunInfoPostRunACQ PostRunACQ 
        {
            get { return m_PostRunACQ; }
            set { m_PostRunACQ = value; }
        }

        public IRCTraceRunInfoScaling Scaling 
        {
            get { return m_Scaling; }
            set { m_Scaling = value; }
        }
    }

    /// <summary>
    /// Both flags are fixed at construction and can be changed later. There is no parameterless
    /// constructor, so a value for each must be supplied.
    /// </summary>
    public class TraceRunInfoPostRunACQHelper : IRCTraceRunInfoPostRunACQ
    {
        bool m_ClearData;
        bool m_EnablePostRunACQ;
        
        public TraceRunInfoPostRunACQHelper(bool clearData, bool enablePostRunACQ)
        {
            m_ClearData = clearData;
            m_EnablePostRunACQ = enablePostRunACQ;
        }

        public bool ClearData
        { 
            get { return m_ClearData; }
            set { m_ClearData = value; }
        }
        
        public bool EnablePostRunACQ
        {
            get { return m_EnablePostRunACQ; }
            set { m_EnablePostRunACQ = value; }
        }

    }

    public class ChromTraceRunInfoSignalAssociationHelper : IRCChromTraceRunInfoSignalAssociation
    {
        int m_SignalAssociation;

        /// <summary>
        /// The integer is stored as given, with no range check in this class.
        /// </summary>
        public ChromTraceRunInfoSignalAssociationHelper(int signalAssociation)
        {
            m_SignalAssociation = signalAssociation;
        }

        public int SignalAssociation 
        {
            get { return m_SignalAssociation; }
            set { m_SignalAssociation = value; }
        }
    }

    public class TraceRunInfoScalingHelper : IRCTraceRunInfoScaling
    {
        double m_MaxScaleRange;
        double m_MinScaleRange;
        int m_ScaleType;

        /// <summary>
        /// The arguments arrive in the order scale type, minimum, maximum, while the properties are
        /// named TraceScaleType, TraceMinScaleRange and TraceMaxScaleRange. The minimum is not
        /// checked against the maximum.
        /// </summary>
        public TraceRunInfoScalingHelper(int scaleType,
            double minScaleRange, double maxScaleRange)
        {
            m_ScaleType = scaleType;
            m_MinScaleRange = minScaleRange;
            m_MaxScaleRange = maxScaleRange;
        }

        /// <summary>
        /// Reads and writes m_MaxScaleRange, which is the third constructor argument.
        /// </summary>
        public double TraceMaxScaleRange
        {
            get { return m_MaxScaleRange; }
            set { m_MaxScaleRange = value; }
        }

        public double TraceMinScaleRange
        {
            get { return m_MinScaleRange; }
            set { m_MinScaleRange = value; }
        }

        public int TraceScaleType
        {
            get { return m_ScaleType; }
            set { m_ScaleType = value; }
        }

    }
}
