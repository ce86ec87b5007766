// Stand-in drivers, one per bridge facet (see DriverBase.cs). Each raises the events of the
// interfaces it implements once per RaiseEvents.
using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.UnifiedControlInterfaces;
using Agilent.RapidControl.ConfigInterfaces;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.UI.StatusInterfaces;
using Agilent.RapidControl.UI.MethodInterfaces;
using Agilent.RapidControl.UI.UnifiedStatusInterfaces;
using Agilent.RapidControl.UI.ConfigInterfaces;
using Agilent.RapidControl.UI.TrayInterfaces;
using Agilent.RapidControl.UI.PretreatInterfaces;

namespace RapidControlDriver
{
	/// <summary>Device control driver (ControlIF).</summary>
	public class ControlDriver : DriverBase, IRCControlIFBaseEvents, IRCControlBasicRunStatesEvents
	{
		public event LogErrorEventHandler LogError;
		public event DeviceNotificationEventHandler DeviceNotification;
		public event ReadyStateEventHandler SetDeviceReadyState;
		public event ErrorStateEventHandler SetDeviceErrorState;
		public event ConnectionStateEventHandler SetDeviceConnectionState;
		public event RunStateEventHandler SetDeviceRunState;

		protected override void RaiseOwnEvents()
		{
			SetDeviceConnectionState?.Invoke(EDeviceConnectionStates.eOnline);
			SetDeviceReadyState?.Invoke(EDeviceReadyStates.eReady);
			SetDeviceErrorState?.Invoke(EDeviceErrorStates.eNoError);
			SetDeviceRunState?.Invoke(EDeviceRunStates.eRIdle);
			DeviceNotification?.Invoke(EDeviceNotification.eConfigChanged, "<Notification/>");
			LogError?.Invoke(ELogErrorCodes.eLogWarningMessage, "Warnung", "Warning");
		}
	}

	/// <summary>Driver of two devices (UnifiedControlIF).</summary>
	public class UnifiedControlDriver : DriverBase, IRCUnifiedControlIFBaseEvents, IRCUnifiedControlBasicRunStatesEvents
	{
		public event UnifiedLogErrorEventHandler LogError;
		public event UnifiedDeviceNotificationEventHandler DeviceNotification;
		public event UnifiedReadyStateEventHandler SetDeviceReadyState;
		public event UnifiedErrorStateEventHandler SetDeviceErrorState;
		public event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
		public event UnifiedRunStateEventHandler SetDeviceRunState;

		protected override void RaiseOwnEvents()
		{
			for (int device = 1; device <= 2; device++)
			{
				SetDeviceConnectionState?.Invoke(device, EDeviceConnectionStates.eOnline);
				SetDeviceReadyState?.Invoke(device, EDeviceReadyStates.eNotReady);
				SetDeviceErrorState?.Invoke(device, EDeviceErrorStates.eError);
				SetDeviceRunState?.Invoke(device, EDeviceRunStates.eRRun);
				DeviceNotification?.Invoke(device, EDeviceNotification.eMethodChanged, "<Notification/>");
				LogError?.Invoke(device, ELogErrorCodes.eLogInformationMessage, "Info", "Info");
			}
		}
	}

	/// <summary>Run-time process driver (ProcessIF).</summary>
	public class ProcessDriver : DriverBase, IRCProcessIFControlEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;
		public event DirectControlEventHandler DirectControl;
		public event RequestResponseEventHandler RequestResponse;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Lauf gestartet", "Run started");
			AskHost(DriverRequest);
			DirectControl?.Invoke("<DirectControl Command=\"Start\"/>");
			RequestResponse?.Invoke("<Request Item=\"Status\"/>");
		}
	}

	/// <summary>Configuration driver (ConfigIF).</summary>
	public class ConfigDriver : DriverBase, IRCConfigIFBaseEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Konfiguration gelesen", "Configuration read");
			AskHost(DriverRequest);
		}
	}

	/// <summary>Auto-configuration driver (AutoConfigIF, AutoConfigUI): driver data only.</summary>
	public class AutoConfigDriver : DriverBase
	{
		protected override void RaiseOwnEvents()
		{
		}
	}

	/// <summary>Status screen (StatusUI).</summary>
	public class StatusDriver : DriverBase, IRCUIStatusControlEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;
		public event DirectControlEventHandler DirectControl;
		public event RequestResponseEventHandler RequestResponse;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Status gelesen", "Status read");
			AskHost(DriverRequest);
			DirectControl?.Invoke("<DirectControl Command=\"Standby\"/>");
			RequestResponse?.Invoke("<Request Item=\"Status\"/>");
		}
	}

	/// <summary>Method editor (MethodUI).</summary>
	public class MethodDriver : DriverBase, IRCUIMethodControlEvents, IRCUIMethodModifyStateEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;
		public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
		public event DirectControlEventHandler DirectControl;
		public event RequestResponseEventHandler RequestResponse;
		public event DirtyEventHandler DirtyEvent;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Methode geladen", "Method loaded");
			AskHost(DriverRequest);
			UpdateExpectedTrace?.Invoke(1, new double[] { 0, 60, 120 }, new double[] { 40, 40, 250 });
			DirectControl?.Invoke("<DirectControl Command=\"Download\"/>");
			RequestResponse?.Invoke("<Request Item=\"Method\"/>");
			DirtyEvent?.Invoke();
		}
	}

	/// <summary>Status screen of two devices (UnifiedStatusUI).</summary>
	public class UnifiedStatusDriver : DriverBase, IRCUIUnifiedStatusControlEvents
	{
		public event UnifiedLogEntryEventHandler LogEntry;
		public event UnifiedDriverRequestEventHandler DriverRequest;
		public event UnifiedDirectControlEventHandler UnifiedDirectControl;
		public event UnifiedRequestResponseEventHandler UnifiedRequestResponse;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Status gelesen", "Status read");
			AskHost(DriverRequest == null ? null : new DriverRequestEventHandler(DriverRequest));
			UnifiedDirectControl?.Invoke(2, "<DirectControl Command=\"Standby\"/>");
			UnifiedRequestResponse?.Invoke(2, "<Request Item=\"Status\"/>");
		}
	}

	/// <summary>Configuration screen (ConfigUI).</summary>
	public class ConfigUIDriver : DriverBase, IRCUIConfigControlEvents, IRCUIConfigModifyStateEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;
		public event DirectControlEventHandler DirectControl;
		public event RequestResponseEventHandler RequestResponse;
		public event DirtyEventHandler DirtyEvent;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Konfiguration geändert", "Configuration changed");
			AskHost(DriverRequest);
			DirectControl?.Invoke("<DirectControl Command=\"Connect\"/>");
			RequestResponse?.Invoke("<Request Item=\"Modules\"/>");
			DirtyEvent?.Invoke();
		}
	}

	/// <summary>Autosampler tray view (ASTrayUI).</summary>
	public class TrayDriver : DriverBase, IRCUITrayBaseEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;
		public event VialActionEventHandler VialAction;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Vial 3 gewählt", "Vial 3 selected");
			AskHost(DriverRequest);
			VialAction?.Invoke("3", ERCVialActions.eSelect);
		}
	}

	/// <summary>
	/// Pretreat editor events only (PretreatUI). The project's own pretreat editor is the ALS
	/// pretreatment shell, which never raises these; this one does, so the relay can be seen.
	/// </summary>
	public class PretreatDriver : DriverBase, IRCUIPretreatControlEvents
	{
		public event LogEntryEventHandler LogEntry;
		public event DriverRequestEventHandler DriverRequest;
		public event DirectControlEventHandler DirectControl;
		public event RequestResponseEventHandler RequestResponse;

		protected override void RaiseOwnEvents()
		{
			LogEntry?.Invoke("Programm geprüft", "Program checked");
			AskHost(DriverRequest);
			DirectControl?.Invoke("<DirectControl Command=\"Prepare\"/>");
			RequestResponse?.Invoke("<Request Item=\"Vials\"/>");
		}
	}
}
