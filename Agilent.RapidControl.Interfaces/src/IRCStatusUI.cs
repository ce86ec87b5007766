/*
 * Defines a status display that takes configuration and device-status XML and shows help. Its
 * control variant adds direct-control and request-response events, with a method for returning
 * responses.
 */
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	public interface IRCStatusUIBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;

		bool SetConfigSettings(string xmlConfigSettings);
		bool SetDeviceStatus(string xmlStatus);
		void ShowHelp();
	}

	public interface IRCStatusUIControl : IRCStatusUIBase
	{
		event DirectControlEventHandler				DirectControl;
		event RequestResponseEventHandler			RequestResponse;

		void ReturnedRequestResponse(string xmlResponse);
	}
}
