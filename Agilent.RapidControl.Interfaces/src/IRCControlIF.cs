using System;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Every IRCControl interface derives from this one, so implementing any of them also requires
	/// these members.
	/// </summary>
	public interface IRCControlIFBase
	{
		/// <summary>
		/// LogError carries an ELogErrorCodes value that tells the host whether to log, warn, or
		/// abort the run or sequence.
		/// </summary>
		event LogErrorEventHandler					LogError;
		event DeviceNotificationEventHandler		DeviceNotification;

		void SetConnectionInfo(string xmlConnectionInfo);
		void SetConfigSettings(string xmlConfigSettings);
		void InitializeDevice();
		void TerminateDevice();

        void StartRun();
        void AbortRun();
	    void SetControlMutexName(string strMutexName);
        void SetInstrumentInfo(string strTempPath, string strInstID);
	}

	/// <summary>
	/// PerformPretreatInjection takes the pretreat XML in addition to the same injection XML that
	/// PerformInjection takes.
	/// </summary>
	public interface IRCControlAutosampler : IRCControlIFBase
    {
        void PerformInjection(string xmlInjectInfo);
		void PerformPretreatInjection(string xmlPretreat, string xmlInjectInfo);
	}

	/// <summary>
	/// nDeviceNum in GetDeviceInformation selects one of the devices counted by GetNumberOfDevices
	/// after DetectDevices.
	/// </summary>
	public interface IRCControlAutoConfig : IRCControlIFBase
	{
	    bool DetectDevices(string xmlAutoCfgInfo);
		int GetNumberOfDevices();
		void GetDeviceInformation(int nDeviceNum, 
								out string strCaption, 
								out int nDeviceID,
								out string xmlAutoConfigSettings );
		void AbortAutoConfig();
	}

	public interface IRCControlIFaceSupport : IRCControlIFBase
	{
		void DoIFaceControl(int nCommand);
	}

	/// <summary>
	/// Aux traces are non-chronological. Time arrays returned for them are in seconds.
	/// </summary>
	public interface IRCControlAuxTraces : IRCControlIFBase
	{
		void SetCollectAuxTraceInfo(int nTraceNum, double dAuxRunTime );
		bool GetAuxTraceData( int nTraceNumber,  // Trace number of a(nonchronological)trace
						out double[] dTime,    // Time Array (in seconds)
						out double[] dData);   // Data Array (Zero up to GetTotalNumberOfAuxTraces ( ))
	}

    public interface IRCControlBaselineCheck : IRCControlIFBase
	{
		void ThisIsABaselineCheck( );
	}

	/// <summary>
	/// Devices report state changes through the four events, using the EDevice enums. The Is...
	/// methods are polling queries that return bool.
	/// </summary>
	public interface IRCControlBasicRunStates : IRCControlIFBase
	{
	   event ReadyStateEventHandler					SetDeviceReadyState;
	   event ErrorStateEventHandler					SetDeviceErrorState;
	   event ConnectionStateEventHandler			SetDeviceConnectionState;
	   event RunStateEventHandler					SetDeviceRunState;

	   void InitializeDeviceForRun(bool bPreview, bool bShutdownRun);
	   bool IsDeviceInitializedForRun();

	   void DownloadSettings (string xmlMethod, int nTriggerType );
	   bool IsDeviceReadyForInjection( );
	   void SystemIsReadyForRun ();

	   void RunHasBeenTriggered();
	   void AcquisitionIsComplete();
	   bool IsDeviceRunComplete();
	}

	/// <summary>
	/// Chrom traces are chronological. Each trace's start offset is read separately from its data
	/// arrays.
	/// </summary>
	public interface IRCControlChromTraces : IRCControlIFBase
	{
		bool GetChromTraceData(int nTraceNumber,      // Trace number of a chronological trace
						out double[] dTime, // Time Array (in seconds)
						out double[] ChromData); // Data Array
		void GetChromTraceDataStartOffset(int nTraceNumber, out double dOffsetTime );
	}

	public interface IRCControlDeviceControl : IRCControlIFBase
	{
		void DoDirectControl( string xmlDirectInfo);
		/// <summary>
		/// DoRequestResponse returns its reply synchronously in xmlResponse. The UI interfaces
		/// instead raise a RequestResponse event.
		/// </summary>
		void DoRequestResponse( string xmlRequest, out string xmlResponse);
	}

	public interface IRCControlDeviceStatus : IRCControlIFBase
	{
		bool GetDeviceStatus( out string xmlStatus);
	}

	public interface IRCControlExtendRun : IRCControlIFBase
	{
		void ExtendRun(double dExtendTime);
	}

	public interface IRCControlFractionSupport : IRCControlIFBase
	{
		void GetFractionReport( out int nCount, out string xmlFRCReport);
	}

	public interface IRCControlGetConfig : IRCControlIFBase
	{
		bool GetConfigSettings(out string xmlConfig);
	}

	/// <summary>
	/// Each item is named by a string Identifier and has separate string, int and double accessors.
	/// None of them returns a success flag.
	/// </summary>
	public interface IRCControlHardwareItem : IRCControlIFBase
	{
		void GetHardwareItem( string Identifier, out string HardwareItem);
		void GetHardwareItemInt( string Identifier, out int HardwareItem);
		void GetHardwareItemDouble( string Identifier, out double HardwareItem);

		void SetHardwareItem( string Identifier, string HardwareItem);
		void SetHardwareItemInt( string Identifier, int HardwareItem);
		void SetHardwareItemDouble( string Identifier, double HardwareItem);
	}

	public interface IRCControlMethodUpload : IRCControlIFBase
	{
		bool UploadSettings(out string xmlMethod);
	}

	public interface IRCControlMonitorTrace : IRCControlIFBase
	{
		bool GetMonitorTraceData(int nTraceNumber,      // Trace number of a chronological trace
														out string xmlSignalInfo,  //XML string with signal info about the trace
														out double[] dTime,        // Time Array 
														out double[] dData);       // Data Array
	}

	/// <summary>
	/// IRCControlIFBase already comes through IRCControlAuxTraces, so naming it again adds no
	/// members.
	/// </summary>
	public interface IRCControlPostAuxTraces : IRCControlAuxTraces, IRCControlIFBase
	{
		bool GetAuxPostRunTraceData(int nTraceNumber,  // Trace number of a (nonchronological) trace
									out double[] dTime,          // Time Array (in seconds)
									out double[] dData,          // Data Array (Zero up to GetTotalNumberOfAuxTraces ( ))
									out bool bPostACQComplete);  // Indicates whether timeout for post ACQ data has occurred
	}

	/// <summary>
	/// IRCControlIFBase already comes through IRCControlChromTraces, so naming it again adds no
	/// members.
	/// </summary>
	public interface IRCControlPostChromTraces : IRCControlChromTraces, IRCControlIFBase
	{
		bool GetChromPostRunTraceData(int nTraceNumber, // Trace number of a chronological trace
						out double[] dTime, // Time Array (in seconds)
						out double[] ChromData, // Data Array
						out bool bPostACQComplete); // Indicates whether timeout for post ACQ data has occurred
		/// <summary>
		/// The post-run start offset is kept apart from the in-run offset that
		/// GetChromTraceDataStartOffset returns.
		/// </summary>
		void GetChromPostRunTraceDataStartOffset(int nTraceNumber, out double dOffsetTime );
	}

	public interface IRCControlPostRunSupport : IRCControlIFBase
	{
		void StartPostRunACQ();
	}

	/// <summary>
	/// Post-sequence steps pair each action with a bool poll: initialize, then check initialized,
	/// then perform, then check complete.
	/// </summary>
	public interface IRCControlPostSequencePhase : IRCControlIFBase
	{
	    void InitializeDeviceForPostSequencePhase();
        bool IsDeviceInitializedForPostSequencePhase();
	    void PerformPostSequencePhase();
        bool IsPostSequencePhaseComplete();
	}

	/// <summary>
	/// Pre-sequence steps follow the same initialize, poll, perform, poll pattern. Per
	/// ESequenceProcessModes, eNextSampleOverlap has no separate pre- or post-sequence run states.
	/// </summary>
	public interface IRCControlPreSequencePhase : IRCControlIFBase
	{
	    void InitializeDeviceForPreSequencePhase();
        bool IsDeviceInitializedForPreSequencePhase();
	    void PerformPreSequencePhase();
        bool IsPreSequencePhaseComplete();
	}

	public interface IRCControlReadSampleIdentifier : IRCControlIFBase
	{
		// Recommended method to call to get the sample identifier.
		// 1. Call GetRuntimeSampleIdentifier with eCompareState as eNotCompared,
		//     if SampleIdentifier is empty (""), you can't get the sample identifier for the InjectorID 
		//        so call ReadSampleIdentifierAt with SampleLocation from GetRuntimeSampleIdentifier
		// 2. If GetRuntimeSampleIdentifier returns a SampleIdentifier, 
		//     call GetRuntimeSampleIdentifier with eCompareState as eMatch 
		//		      If eCompareState is returned as eMismatch, call ReadSampleIdentifierAt with SampleLocation from last GetRuntimeSampleIdentifier
		void ReadSampleIdentifier(out string SampleIdentifier);
		/// <summary>
		/// ReadSampleIdentifierAt reads at an explicit SampleLocation. ReadSampleIdentifier takes
		/// no location.
		/// </summary>
		void ReadSampleIdentifierAt(string SampleLocation, out string SampleIdentifier);
		/// <summary>
		/// The caller passes the compare state it asks for in eCompareState, and the method sets
		/// the result there.
		/// </summary>
		void GetRuntimeSampleIdentifier(string InjectorID, out string SampleIdentifier, ref ESampleIdentifierCompareStates eCompareState);
	}
}
