using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.DriverControllerInterfaces
{
	public interface IRCDownloadInfo
	{
		bool DownloadOnly { get; set; }
		string InjectionLocation { get; set; }
	}

	public interface IRCInitializeDeviceFlags
	{
		bool BaselineCheck { get; set; }
		bool Preview { get; set; }
		bool Shutdown { get; set; }
	}
}

namespace Agilent.RapidControl.KeyValueInterfaces
{
	/// <summary>
	/// Holds only the key; the typed Value is on the derived interfaces, so code holding this type
	/// must cast to read it.
	/// </summary>
	public interface IRCKeyValue
	{
		string ID { get; set; }
	}

	public interface IRCKeyValueDouble : IRCKeyValue
	{
		double Value { get; set; }
	}

	public interface IRCKeyValueInt : IRCKeyValue
	{
		int Value { get; set; }
	}

	public interface IRCKeyValueString : IRCKeyValue
	{
		string Value { get; set; }
	}
}

namespace Agilent.RapidControl.DriverStorageInterfaces
{
	/// <summary>
	/// Data and nCookie come back by ref from the host that answers.
	/// </summary>
	public delegate void RequestDriverDataEventHandler(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
	/// <summary>
	/// Unlike RequestDriverData, Data and nCookie are passed by value here, so a handler cannot
	/// hand back a new object or cookie.
	/// </summary>
	public delegate void StoreDriverDataEventHandler(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
	public delegate void UnlockDriverDataEventHandler(string strID, IRCDriverDataOptions Options, int nCookie);

	/// <summary>
	/// A driver raises these to load, store and release its data kept by the host.
	/// </summary>
	public interface IRCDriverDataEventsIF
	{
		event RequestDriverDataEventHandler RequestDriverData;
		event StoreDriverDataEventHandler StoreDriverData;
		event UnlockDriverDataEventHandler UnlockDriverData;
	}
}

namespace Agilent.RapidControl.ControlInterfaces
{
	/// <summary>
	/// These events share names with IRCUnifiedControlIFBaseEvents but not delegate types, so a
	/// class implementing both must implement one set explicitly.
	/// </summary>
	public interface IRCControlIFBaseEvents
	{
		event LogErrorEventHandler LogError;
		event DeviceNotificationEventHandler DeviceNotification;
	}

	/// <summary>
	/// Same clash with IRCUnifiedControlBasicRunStatesEvents: identical names, different delegate
	/// types, so one side needs explicit implementation.
	/// </summary>
	public interface IRCControlBasicRunStatesEvents
	{
		event ReadyStateEventHandler SetDeviceReadyState;
		event ErrorStateEventHandler SetDeviceErrorState;
		event ConnectionStateEventHandler SetDeviceConnectionState;
		event RunStateEventHandler SetDeviceRunState;
	}
}

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	/// As IRCControlIFBaseEvents, with the number of the device that raised the event.
	/// </summary>
	public interface IRCUnifiedControlIFBaseEvents
	{
		event UnifiedLogErrorEventHandler LogError;
		event UnifiedDeviceNotificationEventHandler DeviceNotification;
	}

	public interface IRCUnifiedControlBasicRunStatesEvents
	{
		event UnifiedReadyStateEventHandler SetDeviceReadyState;
		event UnifiedErrorStateEventHandler SetDeviceErrorState;
		event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
		event UnifiedRunStateEventHandler SetDeviceRunState;
	}
}

namespace Agilent.RapidControl.ConfigInterfaces
{
	public interface IRCConfigIFBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
	}
}

namespace Agilent.RapidControl.ProcessInterfaces
{
	/// <summary>
	/// Same event names and delegate types as IRCConfigIFBaseEvents, so one public event per name
	/// can serve both interfaces on a single class.
	/// </summary>
	public interface IRCProcessIFBaseEvents
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
	}

	public interface IRCProcessIFControlEvents : IRCProcessIFBaseEvents
	{
		event DirectControlEventHandler DirectControl;
		event RequestResponseEventHandler RequestResponse;
	}
}
