/*
 * Defines a method-editing UI that exchanges configuration and method settings as XML and reports
 * results as bools. Extensions add device control events with status input, method resolution, and
 * dirty and read-only tracking.
 */
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	public interface IRCMethodUIBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;
		/// <summary>
		/// Lets the UI publish an expected trace by its number, with time and data arrays, in the
		/// shape of UpdateExpectedTraceEventHandler.
		/// </summary>
		event UpdateExpectedTraceEventHandler		UpdateExpectedTrace;

		bool SetConfigSettings(string xmlConfigSettings);
		bool SetMethodSettings(string xmlMethodSettings);
		bool GetMethodSettings(out string xmlMethodSettings);
		bool ValidateMethodSettings();
		void ShowHelp();

		/// <summary>
		/// The two ints have the same shape as IRCProcessIFBase.IsTargetDevice(lDeviceType, lData).
		/// </summary>
		bool ActivateTab(int nDeviceType, int nData);	  // Bring up a particular tab of UI
	}

	public interface IRCMethodUIControl : IRCMethodUIBase
	{
		event DirectControlEventHandler				DirectControl;
		event RequestResponseEventHandler			RequestResponse;

		bool SetDeviceStatus(string xmlStatus);
		void ReturnedRequestResponse(string xmlResponse);
	}

	public interface IRCMethodUIMethodResolution : IRCMethodUIBase
	{
		void ResolveMethod(string xmlMethodSettings);
	}

	public interface IRCMethodUIModifyState : IRCMethodUIBase
	{
		event DirtyEventHandler						DirtyEvent;

		bool IsDirty();
		void SetReadOnlyMode(bool bReadOnly);
	}
}
