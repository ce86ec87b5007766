/*
 * Defines a configuration UI that exchanges settings and connection info as XML strings. Optional
 * add-ons cover device control through events, shared configuration data, and dirty and read-only
 * tracking. Through its QueryInformation and LogEntry events the UI can query its host and send
 * log text.
 */
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	public interface IRCConfigUIBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;

		bool SetConfigSettings(string xmlConfigSettings);
		bool GetConfigSettings(out string xmlConfigSettings);
		void InitConfigSettings();	 
		bool ValidateConfigSettings();
		void ShowHelp();

		void SetConnectionInfo(string xmlConnectionInfo);
		void GetConnectionInfo(out string xmlConnectionInfo);
	}
		
	public interface IRCConfigUIControl : IRCConfigUIBase
	{
		event DirectControlEventHandler				DirectControl;
		event RequestResponseEventHandler			RequestResponse;

		void ReturnedRequestResponse(string xmlResponse);
	}

	public interface IRCConfigUISharedInfo : IRCConfigUIBase
	{
		/// <summary>
		/// The count arrives as an int, separately from the XML that SetSharedConfigInfo takes.
		/// </summary>
		bool SetSharedConfigInfoCount(int nCount);
		bool SetSharedConfigInfo(string xmlSharedConfigInfo);
	}

	public interface IRCConfigUIModifyState : IRCConfigUIBase
	{
		event DirtyEventHandler						DirtyEvent;

		bool IsDirty();
		void SetReadOnlyMode(bool bReadOnly);
	}
}
