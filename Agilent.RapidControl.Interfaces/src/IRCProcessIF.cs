/*
 * Defines the non-visual processing side of a device. It validates and formats settings, returns
 * default and audit-trail text, describes traces, and handles autosampler vials and volumes. Every
 * interface derives from IRCProcessIFBase, and the trace, printing and resolution interfaces sit
 * on IRCProcessIFMethod. An implementer of any of these must therefore supply the base events and
 * members, and for the trace, printing and resolution interfaces the method set and its audit
 * trail as well.
 */
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	/// <summary>
	/// These accessors return bool, while the matching IRCControlHardwareItem accessors return
	/// void. The value comes in string, int or double form, keyed by an Identifier string.
	/// </summary>
	public interface IRCProcessDriverItem : IRCProcessIFBase
	{
		bool GetDriverItem( string Identifier, out string DriverItem);
		bool GetDriverItemInt( string Identifier, out int DriverItem);
		bool GetDriverItemDouble( string Identifier, out double DriverItem);

		bool SetDriverItem( string Identifier, string DriverItem);
		bool SetDriverItemInt( string Identifier, int DriverItem);
		bool SetDriverItemDouble( string Identifier, double DriverItem);
	}

	public interface IRCProcessIFAutosampler : IRCProcessIFBase
	{
		void GetDefaultVolume(string strInjectorID, out double dVolume, out string strVolumeUnits);
		bool ValidateInjectionVolume(string strInjectorID, double dVialVolume, string strVial, out string strError);
		void GetValidVolumeDescription(string strInjectorID, out string strShortLabel, out string strCompleteMessage);

		void GetDefaultVial(string strInjectorID, out string strVial);
		bool ValidateVial(string strInjectorID, string strVial, out string strError);
		/// <summary>
		/// Steps nIncrementBy vials on from strCurrentVial and places the result in strNextVial;
		/// the bool result is returned alongside it.
		/// </summary>
		bool IncrementVial(string strInjectorID, string strCurrentVial, int nIncrementBy, out string strNextVial);
		void GetValidVialDescription(string strInjectorID, out string strShortLabel, out string strCompleteMessage);
	}

	/// <summary>
	/// Listing IRCProcessIFBase next to IRCProcessIFMethod adds nothing, because IRCProcessIFMethod
	/// already extends it, and an implementer still has a single set of base members.
	/// </summary>
	public interface IRCProcessIFAuxTrace : IRCProcessIFMethod, IRCProcessIFBase
	{
		bool GetAuxTraceRunInfo( int nTraceNumber, out string xmlTraceInfo);
	}

	public interface IRCProcessIFBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;

	    bool SetConfigSettings( string xmlConfigSettings );
		bool IsOKToExit( string xmlStatus, out string strWhyNot);
		/// <summary>
		/// Takes the same device type and data pair as IRCMethodUIBase.ActivateTab.
		/// </summary>
		bool IsTargetDevice( int lDeviceType, int lData );
		double GetDeviceMaximumRunTime( );
	}
			
	public interface IRCProcessIFChromTrace : IRCProcessIFMethod, IRCProcessIFBase
	{
		bool GetChromTraceRunInfo( int nTraceNumber, out string xmlTraceInfo);
	}

	public interface IRCProcessIFControl : IRCProcessIFBase
	{
		event DirectControlEventHandler				DirectControl;
		event RequestResponseEventHandler			RequestResponse;

		void ReturnedRequestResponse(string xmlResponse);
	}

	public interface IRCProcessIFExpectedTrace : IRCProcessIFMethod, IRCProcessIFBase
	{		
		bool GetExpectedTraceData( int nTraceNumber, // Trace number of a chronological trace
						out double[] dTime,			// Time Array (in seconds)
						out double[] dData);		// Data Array
									
		/// <summary>
		/// Returns the scale type as an int together with a minimum and maximum range for the
		/// numbered trace.
		/// </summary>
		void GetExpectedTraceScaling( int nTraceNumber, 
								out int nScaleType, 
								out double dMinScaleRange, 
								out double dMaxScaleRange);
	}

	public interface IRCProcessIFIFaceInfo : IRCProcessIFBase
	{
		bool GetIFaceInfo (out string xmlIFaceInfo);
	}

	public interface IRCProcessIFInjector : IRCProcessIFBase
	{
		void GetInjectorInfo(out string xmlInjectorInfo);
	}

	public interface IRCProcessIFMethod : IRCProcessIFBase
	{
		bool SetMethodSettings( string xmlMethodSettings );
		bool GetMethodSettings( out string xmlMethodSettings );
		bool GetDefaultMethodSettings( out string xmlMethodSettings );
		bool ValidateEntireMethod( );
		/// <summary>
		/// Takes the old and new method XML and returns the audit-trail text as a string.
		/// </summary>
		string          GetMethodSettingsAuditTrail( string xmlOldMethodSettings, string xmlNewMethodSettings );
	}

	public interface IRCProcessIFMethodPrinting : IRCProcessIFMethod, IRCProcessIFBase
	{
		string          FormatMethodSettings( );
		string          FormatTraceMethodSettings( int nTraceNumber );

		/// <summary>
		/// The XML versions of the printing methods return their text through an out parameter and
		/// take a device name, while FormatMethodSettings returns a plain string.
		/// </summary>
		void FormatXMLMethodSettings( string strDeviceName, 
									out string strXMLData ); 

		void FormatXMLTraceMethodSettings( int nTraceNumber, 
									string strDeviceName,
									out string strXMLData );
	}

	public interface IRCProcessIFMethodResolution : IRCProcessIFMethod, IRCProcessIFBase
	{
		bool IsConsistentMethod( string xmlMethodSettings );
	}

    /// <summary>
    /// Because this extends IRCProcessIFAutosampler, an overlap implementer must also supply every
    /// vial and volume member.
    /// </summary>
    public interface IRCProcessIFOverlap : IRCProcessIFAutosampler, IRCProcessIFBase
    {
        bool CurrentSettingsSupportOverlap();
	}

	public interface IRCProcessIFPretreat : IRCProcessIFBase
	{
		bool SetPretreatSettings( string xmlPretreatSettings );
		bool GetPretreatSettings( out string xmlPretreatSettings );
		bool GetDefaultPretreatSettings( out string xmlPretreatSettings );
		string          GetPretreatSettingsAuditTrail( string xmlOldPretreatSettings, string xmlNewPretreatSettings );
	}

	public interface IRCProcessIFPretreatPrinting : IRCProcessIFPretreat, IRCProcessIFBase
	{
		string          FormatPretreatSettings( );
	}

	public interface IRCProcessIFUnifiedStatus : IRCProcessIFBase
	{
		bool GetUnifiedStatusInfo(out string xmlUnifiedStatusInfo);
	}
}
