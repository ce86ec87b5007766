using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	/// <summary>
	/// Configuration side of a driver. Settings and connection data pass as XML strings.
	/// </summary>
	public interface IRCConfigIFBase
	{
		/// <summary>
		/// Raised to ask the host about an int item. The answer comes back in the ref bool, not as
		/// a return value.
		/// </summary>
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;

		bool SetConfigSettings(string xmlConfigSettings);
		bool GetConnectionInfo(out string xmlConectionInfo);
		int GetKeySlot();
        bool GetConfigOptions(out string xmlConfigOptions);
    }

	/// <summary>
	/// Accepts auto-configured settings XML and reads back the resulting configuration XML.
	/// </summary>
	public interface IRCConfigIFAutoCFG : IRCConfigIFBase
	{
		bool SetAutoConfigSettings(string xmlAutoConfigSettings);
		bool GetConfigSettings(out string xmlConfigSettings);
	}

	public interface IRCConfigIFAutomation : IRCConfigIFBase
	{
		/// <summary>
		/// When using an Agilent ChemStation Plug-in IO, this method is called to get the ChemStation
		/// Identification information about the device being used. 
		/// </summary>
		/// <param name="strName">[out] An string with descriptive name of the device being used.</param>
		/// <param name="nVendorID">[out] This is the vendor ID.</param>
		/// <param name="nChannelID">[out] This is the channel number on the vendor's device that represents this device.
		/// If for example this device should be associated with channel 0 ChemStation then this should contain 0.</param>
		/// <param name="nCategory">[out] The ChemStation Category ID.  This is used to identify what the device should
		/// be associated with in ChemStation instruemnt configruation.</param>
		/// <param name="InterfaceVersionNum">[out] The version number of the configuration interface being used.  This
		/// should be the same value as what is in the IO's IORegisterConfig.ini file in Path and Version keyword.</param>
		/// <returns>Success or failure.</returns>
		bool GetAutomationDeviceInfo(out string strName, out int nVendorID, out int nChannelID, 
													out int nCategory, out int InterfaceVersionNum);
	}

	/// <summary>
	/// The trace config interfaces share one pattern: a trace count, then configuration XML for
	/// each trace number.
	/// </summary>
	public interface IRCConfigIFAuxTrace : IRCConfigIFBase
	{
		int GetTotalNumberOfAuxTraces();
		bool GetAuxTraceInfo(int nTraceNumber, out string xmlTraceConfig);
	}

	public interface IRCConfigIFBootP : IRCConfigIFBase
	{
		bool GetBootPParameters( out string strEthernetAddress,  out string strIPAddress);
	}

	public interface IRCConfigIFChromTrace : IRCConfigIFBase
	{
		int GetTotalNumberOfChromTraces();
		bool GetChromTraceInfo(int nTraceNumber, out string xmlTraceConfig);
	}

	/// <summary>
	/// GetConfigSettingsAuditTrail builds audit text from the old and new settings XML.
	/// FormatConfigSettings renders the current settings as text.
	/// </summary>
	public interface IRCConfigIFConfig : IRCConfigIFBase
	{
		string FormatConfigSettings();
		string GetConfigSettingsAuditTrail( string xmlOldSettings, string xmlNewSettings );
	}

	public interface IRCConfigIFExpectedTrace : IRCConfigIFBase
	{
		int GetTotalNumberOfExpectedTraces();
		bool GetExpectedTraceInfo( int nTraceNumber, out string xmlTraceConfig );
	}

	public interface IRCConfigIFInjector : IRCConfigIFBase
	{
		void GetInjectorInfo(out string xmlInjectorInfo);
	}

	public interface IRCConfigIFMonitorTrace : IRCConfigIFBase
	{
		int GetTotalNumberOfMonitorTraces();
		bool GetMonitorTraceInfo(int nTraceNumber, out string xmlTraceConfig);
	}

	/// <summary>
	/// eNormalSequence is 0, so it can never be read from the OR-combined eSupportedModes.
	/// bSupportNormalMode carries that answer separately.
	/// </summary>
	public interface IRCConfigIFSequenceProcessModes : IRCConfigIFBase
	{
	   /// <summary>
	   /// Calling scope wants to know what modes this device supports.
	   /// </summary>
	   void GetSequenceProcessingMode( out ESequenceProcessModes eSupportedModes,  // one or more modes supported combined with bitwise or operator '|'
										 out ESequenceProcessModes eDefaultMode, // default mode is one of the supported modes
										 out bool bSupportNormalMode);           // normal mode is FALSE for a module that only supports a full or some overlap mode
	}

	/// <summary>
	/// Provides an int ID alongside the shared configuration XML.
	/// </summary>
	public interface IRCConfigIFSharedInfo : IRCConfigIFBase
	{
		int GetSharedConfigInfoID();

		bool GetSharedConfigInfo(out string xmlSharedConfigInfo);
	}
}
