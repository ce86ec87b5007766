using System;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Multi-device counterpart of IRCControlIFBase. Per-device calls take nDeviceNum, but
	/// InitializeDevice, TerminateDevice, StartRun and AbortRun act on the whole driver.
	/// </summary>
	public interface IRCUnifiedControlIFBase
	{
		/// <summary>
		/// LogError and DeviceNotification carry no device number, so a listener cannot tell which
		/// device raised them.
		/// </summary>
		event LogErrorEventHandler					LogError;
		event DeviceNotificationEventHandler		DeviceNotification;

		void SetConnectionInfo(int nDeviceNum, string xmlConnectionInfo);
		void SetConfigSettings(int nDeviceNum, string xmlConfigSettings);
		void InitializeDevice();
		void TerminateDevice();

        void StartRun();
        void AbortRun();
	    void SetControlMutexName(string strMutexName);
        void SetInstrumentInfo(string strTempPath, string strInstID);
	}

	/// <summary>
	/// Neither injection call takes nDeviceNum, unlike most unified calls.
	/// </summary>
	public interface IRCUnifiedControlAutosampler : IRCUnifiedControlIFBase
	{
        void PerformInjection(string xmlInjectInfo);
		void PerformPretreatInjection(string xmlPretreat, string xmlInjectInfo);
	}

	/// <summary>
	/// nDeviceNum in GetDeviceInformation selects one of the devices counted by GetNumberOfDevices
	/// after DetectDevices.
	/// </summary>
	public interface IRCUnifiedControlAutoConfig : IRCUnifiedControlIFBase
	{
	    bool DetectDevices(string xmlAutoCfgInfo);
		int GetNumberOfDevices();
		void GetDeviceInformation(int nDeviceNum, 
								out string strCaption, 
								out int nDeviceID,
								out string xmlAutoConfigSettings );
		void AbortAutoConfig();
	}

	public interface IRCUnifiedControlIFaceSupport : IRCUnifiedControlIFBase
	{
		void DoIFaceControl(int nCommand);
	}

	/// <summary>
	/// Aux traces are addressed by the pair of nDeviceNum and nTraceNumber, and are
	/// non-chronological.
	/// </summary>
	public interface IRCUnifiedControlAuxTraces : IRCUnifiedControlIFBase
	{
		void SetCollectAuxTraceInfo(int nDeviceNum, int nTraceNum, double dAuxRunTime );
		bool GetAuxTraceData( int nDeviceNum, int nTraceNumber,  // Trace number of a(nonchronological)trace
						out double[] dTime,    // Time Array (in seconds)
						out double[] dData);   // Data Array (Zero up to GetTotalNumberOfAuxTraces ( ))
	}

    public interface IRCUnifiedControlBaselineCheck : IRCUnifiedControlIFBase
	{
		void ThisIsABaselineCheck( );
	}

	/// <summary>
	/// The run-state events and polls carry no device number, so each one reports a single state
	/// for the whole driver. Only DownloadSettings is per device.
	/// </summary>
	public interface IRCUnifiedControlBasicRunStates : IRCUnifiedControlIFBase
	{
	   event ReadyStateEventHandler					SetDeviceReadyState;
	   event ErrorStateEventHandler					SetDeviceErrorState;
	   event ConnectionStateEventHandler			SetDeviceConnectionState;
	   event RunStateEventHandler					SetDeviceRunState;

	   void InitializeDeviceForRun(bool bPreview, bool bShutdownRun);
	   bool IsDeviceInitializedForRun();

	   void DownloadSettings (int nDeviceNum, string xmlMethod, int nTriggerType );
	   bool IsDeviceReadyForInjection( );
	   void SystemIsReadyForRun ();

	   void RunHasBeenTriggered();
	   void AcquisitionIsComplete();
	   bool IsDeviceRunComplete();
	}

	/// <summary>
	/// Chrom traces are addressed by the pair of device and trace number. Each start offset is read
	/// separately from the data arrays.
	/// </summary>
	public interface IRCUnifiedControlChromTraces : IRCUnifiedControlIFBase
	{
		bool GetChromTraceData(int nDeviceNum, int nTraceNumber,      // Trace number of a chronological trace
						out double[] dTime, // Time Array (in seconds)
						out double[] ChromData); // Data Array
		void GetChromTraceDataStartOffset( int nDeviceNum, int nTraceNumber, out double dOffsetTime );
	}

	public interface IRCUnifiedControlDeviceControl : IRCUnifiedControlIFBase
	{
		void DoDirectControl( int nDeviceNum, string xmlDirectInfo);
		/// <summary>
		/// Routes the request to nDeviceNum and returns its reply synchronously in xmlResponse.
		/// </summary>
		void DoRequestResponse( int nDeviceNum, string xmlRequest, out string xmlResponse);
	}

	public interface IRCUnifiedControlDeviceStatus : IRCUnifiedControlIFBase
	{
		bool GetDeviceStatus( int nDeviceNum, out string xmlStatus);
	}

	public interface IRCUnifiedControlExtendRun : IRCUnifiedControlIFBase
	{
		/// <summary>
		/// dExtendTime applies only to the device chosen by nDeviceNum.
		/// </summary>
		void ExtendRun(int nDeviceNum, double dExtendTime );
	}

	public interface IRCUnifiedControlFractionSupport : IRCUnifiedControlIFBase
	{
		void GetFractionReport( int nDeviceNum, out int nCount, out string xmlFRCReport);
	}

	public interface IRCUnifiedControlGetConfig : IRCUnifiedControlIFBase
	{
		bool GetConfigSettings(int nDeviceNum, out string xmlConfig);
	}

	public interface IRCUnifiedControlHardwareItem : IRCUnifiedControlIFBase
	{
		/// <summary>
		/// Hardware items are keyed by device number plus string Identifier. None of the accessors
		/// returns a success flag.
		/// </summary>
		void GetHardwareItem( int nDeviceNum, string Identifier, out string HardwareItem);
		void GetHardwareItemInt( int nDeviceNum, string Identifier, out int HardwareItem);
		void GetHardwareItemDouble( int nDeviceNum, string Identifier, out double HardwareItem);

		void SetHardwareItem( int nDeviceNum, string Identifier, string HardwareItem);
		void SetHardwareItemInt( int nDeviceNum, string Identifier, int HardwareItem);
		void SetHardwareItemDouble( int nDeviceNum, string Identifier, double HardwareItem);
	}

	public interface IRCUnifiedControlMethodUpload : IRCUnifiedControlIFBase
	{
		bool UploadSettings(int nDeviceNum, out string xmlMethod);
	}

	public interface IRCUnifiedControlMonitorTrace : IRCUnifiedControlIFBase
	{
		bool GetMonitorTraceData( int nDeviceNum,
									int nTraceNumber,	//Trace number of a chronological trace
													out string xmlSignalInfo,  //XML string with signal info about the trace
													out double[] dTime,        // Time Array 
													out double[] dData);       // Data Array
	}

	/// <summary>
	/// IRCUnifiedControlIFBase already comes through IRCUnifiedControlAuxTraces, so naming it again
	/// adds no members.
	/// </summary>
	public interface IRCUnifiedControlPostAuxTraces : IRCUnifiedControlAuxTraces, IRCUnifiedControlIFBase
	{
		bool GetAuxPostRunTraceData(int nDeviceNum, 
									int nTraceNumber,  // Trace number of a (nonchronological) trace
									out double[] dTime,          // Time Array (in seconds)
									out double[] dData,          // Data Array (Zero up to GetTotalNumberOfAuxTraces ( ))
									out bool bPostACQComplete);  // Indicates whether timeout for post ACQ data has occurred
	}

	/// <summary>
	/// IRCUnifiedControlIFBase already comes through IRCUnifiedControlChromTraces, so naming it
	/// again adds no members.
	/// </summary>
	public interface IRCUnifiedControlPostChromTraces : IRCUnifiedControlChromTraces, IRCUnifiedControlIFBase
	{
		bool GetChromPostRunTraceData(int nDeviceNum, 
									int nTraceNumber, // Trace number of a chronological trace
						out double[] dTime, // Time Array (in seconds)
						out double[] ChromData, // Data Array
						out bool bPostACQComplete); // Indicates whether timeout for post ACQ data has occurred
		void GetChromPostRunTraceDataStartOffset( int nDeviceNum, int nTraceNumber, out double dOffsetTime );
	}

	public interface IRCUnifiedControlPostRunSupport : IRCUnifiedControlIFBase
	{
		void StartPostRunACQ();
	}

	/// <summary>
	/// The post-sequence phase runs for the whole driver, following the initialize, poll, perform,
	/// poll pattern.
	/// </summary>
	public interface IRCUnifiedControlPostSequencePhase : IRCUnifiedControlIFBase
	{
	    void InitializeDeviceForPostSequencePhase();
        bool IsDeviceInitializedForPostSequencePhase();
	    void PerformPostSequencePhase();
        bool IsPostSequencePhaseComplete();
	}

	/// <summary>
	/// The pre-sequence phase also runs for the whole driver. None of its calls takes nDeviceNum.
	/// </summary>
	public interface IRCUnifiedControlPreSequencePhase : IRCUnifiedControlIFBase
	{
	    void InitializeDeviceForPreSequencePhase();
        bool IsDeviceInitializedForPreSequencePhase();
	    void PerformPreSequencePhase();
        bool IsPreSequencePhaseComplete();
	}

	/// <summary>
	/// These signatures match IRCControlReadSampleIdentifier exactly and take no nDeviceNum.
	/// </summary>
	public interface IRCUnifiedControlReadSampleIdentifier : IRCUnifiedControlIFBase
	{
		// Recommended method to call to get the sample identifier.
		// 1. Call GetRuntimeSampleIdentifier with eCompareState as eNotCompared,
		//     if SampleIdentifier is empty (""), you can't get the sample identifier for the InjectorID 
		//        so call ReadSampleIdentifierAt with SampleLocation from GetRuntimeSampleIdentifier
		// 2. If GetRuntimeSampleIdentifier returns a SampleIdentifier, 
		//     call GetRuntimeSampleIdentifier with eCompareState as eMatch 
		//		      If eCompareState is returned as eMismatch, call ReadSampleIdentifierAt with SampleLocation from last GetRuntimeSampleIdentifier
		void ReadSampleIdentifier(out string SampleIdentifier);
		void ReadSampleIdentifierAt(string SampleLocation, out string SampleIdentifier);
		/// <summary>
		/// The caller passes the compare state it asks for in eCompareState, and the method sets
		/// the result there.
		/// </summary>
		void GetRuntimeSampleIdentifier(string InjectorID, out string SampleIdentifier, ref ESampleIdentifierCompareStates eCompareState);
	}

}
