using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.UI.StatusInterfaces
{
	public interface IRCUIStatusBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
	}

	public interface IRCUIStatusControlEvents : IRCUIStatusBaseEvents
	{
		event DirectControlEventHandler DirectControl;
		event RequestResponseEventHandler RequestResponse;
	}
}

namespace Agilent.RapidControl.UI.MethodInterfaces
{
	public interface IRCUIMethodBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
		event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
	}

	public interface IRCUIMethodControlEvents : IRCUIMethodBaseEvents
	{
		event DirectControlEventHandler DirectControl;
		event RequestResponseEventHandler RequestResponse;
	}

	public interface IRCUIMethodModifyStateEvents
	{
		event DirtyEventHandler DirtyEvent;
	}
}

namespace Agilent.RapidControl.UI.UnifiedStatusInterfaces
{
	public interface IRCUIUnifiedStatusBaseEvents
	{
		event UnifiedLogEntryEventHandler LogEntry;
		event UnifiedDriverRequestEventHandler DriverRequest;
	}

	public interface IRCUIUnifiedStatusControlEvents : IRCUIUnifiedStatusBaseEvents
	{
		event UnifiedDirectControlEventHandler UnifiedDirectControl;
		event UnifiedRequestResponseEventHandler UnifiedRequestResponse;
	}
}

namespace Agilent.RapidControl.UI.PretreatInterfaces
{
	/// <summary>
	/// Pretreat (sample-prep) editor, settings in and out as XML. A driver object, so the bridge's
	/// Interface hands it to the host.
	/// </summary>
	public interface IRCUIPretreatBase : IRCIFBase
	{
		void SetConfigSettings(string xmlConfigSettings);
		void SetPretreatSettings(string xmlPretreatSettings);
		void GetPretreatSettings(out string xmlPretreatSettings);
		bool ValidatePretreatSettings();
		void ShowHelp();
	}

	public interface IRCUIPretreatBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
	}

	/// <summary>
	/// The host's reply to RequestResponse comes back through ReturnedRequestResponse.
	/// </summary>
	public interface IRCUIPretreatControl : IRCUIPretreatBase
	{
		bool SetDeviceStatus(string xmlStatus);
		void ReturnedRequestResponse(string xmlResponse);
	}

	public interface IRCUIPretreatControlEvents : IRCUIPretreatBaseEvents
	{
		event DirectControlEventHandler DirectControl;
		event RequestResponseEventHandler RequestResponse;
	}

	public interface IRCUIPretreatModifyState : IRCUIPretreatBase
	{
		bool IsDirty();
		void SetReadOnlyMode(bool readOnly);
	}

	public interface IRCUIPretreatModifyStateEvents
	{
		event DirtyEventHandler DirtyEvent;
	}
}

namespace Agilent.RapidControl.UI.ConfigInterfaces
{
	public interface IRCUIConfigBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
	}

	public interface IRCUIConfigControlEvents : IRCUIConfigBaseEvents
	{
		event DirectControlEventHandler DirectControl;
		event RequestResponseEventHandler RequestResponse;
	}

	public interface IRCUIConfigModifyStateEvents
	{
		event DirtyEventHandler DirtyEvent;
	}
}

namespace Agilent.RapidControl.UI.TrayInterfaces
{
	public interface IRCUITrayBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
		event VialActionEventHandler VialAction;
	}
}
