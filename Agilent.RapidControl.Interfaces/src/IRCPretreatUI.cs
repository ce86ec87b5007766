/*
 * Defines a UI for pretreatment settings that mirrors the method UI. It takes configuration XML,
 * sets and gets pretreatment XML, and validates and shows help. Extensions add device control
 * events with status input, and dirty and read-only tracking.
 */
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	public interface IRCPretreatUIBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;

		bool SetConfigSettings(string xmlConfigSettings);
		bool SetPretreatSettings(string xmlPretreatSettings);
		bool GetPretreatSettings(out string xmlPretreatSettings);
		bool ValidatePretreatSettings();
		void ShowHelp();
	}

	public interface IRCPretreatUIControl : IRCPretreatUIBase
	{
		event DirectControlEventHandler				DirectControl;
		event RequestResponseEventHandler			RequestResponse;

		bool SetDeviceStatus(string xmlStatus);
		void ReturnedRequestResponse(string xmlResponse);
	}

	public interface IRCPretreatUIModifyState : IRCPretreatUIBase
	{
		event DirtyEventHandler						DirtyEvent;

		bool IsDirty();
		void SetReadOnlyMode(bool bReadOnly);
	}
}
