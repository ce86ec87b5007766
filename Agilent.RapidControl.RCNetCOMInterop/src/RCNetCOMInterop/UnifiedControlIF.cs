/*
 * Relays device status, log, notification and driver-data events from a hosted user control to
 * every COM sink registered via Advise. Advise stores each sink in comObjects under an increasing
 * integer cookie, and Unadvise removes it by that cookie. SetupControlEvents checks which event
 * interfaces the control implements and attaches the matching private handlers. Each handler
 * enumerates the table and calls the same-named method on every sink, converting enum arguments to
 * int so the COM side receives plain integers.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.UnifiedControlInterfaces;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0AF01BBB-E8A6-4d09-9B4A-358CC7E35BE8")]
	public class UnifiedControlIF : COMCreation,
		IRCDriverDataEventsIF, IUnifiedControlIFEventsHookup
	{
		event COMLogErrorEventHandler LogError;
		event COMReadyStateEventHandler SetDeviceReadyState;
		event COMErrorStateEventHandler SetDeviceErrorState; 
		event COMConnectionStateEventHandler SetDeviceConnectionState;
		event COMRunStateEventHandler SetDeviceRunState;
		event COMDeviceNotificationEventHandler DeviceNotification;
		public event RequestDriverDataEventHandler RequestDriverData;
		public event StoreDriverDataEventHandler StoreDriverData;
		public event UnlockDriverDataEventHandler UnlockDriverData;
		/// <summary>
		/// Cookie-to-sink map shared by all relay handlers; its enumeration order does not follow
		/// registration order.
		/// </summary>
		private Hashtable comObjects;
		private int cookie;
		

		public UnifiedControlIF()
		{
			InitializeComponent();
			comObjects = new Hashtable();
			cookie = 0;
		}

		#region IUnifiedControlIFEventsHookup Members

		/// <summary>
		/// Pre-increment means cookies run 1, 2, 3 and so on. A sink that does not implement
		/// IUnifiedControlEvents, or a null one, stays in the table but is skipped by every
		/// handler.
		/// </summary>
		public int Advise(IUnifiedControlEvents comObject)
		{
			cookie++;
			comObjects.Add(cookie, comObject);
			return cookie;
		}

		/// <summary>
		/// Removes by the argument, not the field; an unknown cookie is silently ignored.
		/// </summary>
		public void Unadvise(int cookie)
		{
			comObjects.Remove(cookie);
		}
		/// <summary>
		/// Runs only when the garbage collector finalizes the object and just writes a trace line.
		/// </summary>
		~UnifiedControlIF()
		{
			Trace.WriteLine("Destr UnifiedControlIF");
		}
		#endregion

		private void InitializeComponent()
		{
		}

		#region user control event handlers
		/// <summary>
		/// The error code is passed as its underlying integer value; for example, an enum member
		/// whose value is 3 reaches each sink as 3.
		/// </summary>
		private void OnUsrCtrlLogError(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.LogError(nDeviceNum, Convert.ToInt32(nErrorCode), strErrorMessage, strENErrorMessage);
			}
		}
		/// <summary>
		/// Each state handler follows one pattern: device number unchanged, enum state converted
		/// with Convert.ToInt32, the same call repeated for every sink.
		/// </summary>
		private void OnUsrCtrlReadyState(int nDeviceNum, EDeviceReadyStates eState)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.SetDeviceReadyState(nDeviceNum, Convert.ToInt32(eState));
			}
		}
		private void OnUsrCtrlErrorState(int nDeviceNum, EDeviceErrorStates eState)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.SetDeviceErrorState(nDeviceNum, Convert.ToInt32(eState));
			}
		}
		private void OnUsrCtrlConnectionState(int nDeviceNum, EDeviceConnectionStates eState)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.SetDeviceConnectionState(nDeviceNum, Convert.ToInt32(eState));
			}
		}
		private void OnUsrCtrlRunState(int nDeviceNum, EDeviceRunStates eState)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.SetDeviceRunState(nDeviceNum, Convert.ToInt32(eState));
			}
		}
		/// <summary>
		/// The notification XML string is handed through untouched; only the notification ID is
		/// converted to int.
		/// </summary>
		private void OnUsrCtrlDeviceNotification(int nDeviceNum, EDeviceNotification eNotifyID, string strNotifyXML)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.DeviceNotification(nDeviceNum, Convert.ToInt32(eNotifyID), strNotifyXML);
			}
		}
		/// <summary>
		/// Because Data and nCookie are by reference, sinks are chained. Each one can replace the
		/// values, and the raising control gets what the last sink set.
		/// </summary>
		private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options,
			ref IRCDriverData Data, ref int nCookie)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.RequestDriverData(strID, Options, ref Data, ref nCookie);
			}
		}
		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options,
			IRCDriverData Data, int nCookie)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			// Sinks must not Advise or Unadvise while being called here. Altering comObjects
			// during enumeration makes the next MoveNext throw.
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.StoreDriverData(strID, Options, Data, nCookie);
			}			
		}
		private void OnUsrCtrlUnlockDriverData(string strID, IRCDriverDataOptions Options,
			int nCookie)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IUnifiedControlEvents Receiver = Enumerator.Value as IUnifiedControlEvents;
				if (Receiver != null)
					Receiver.UnlockDriverData(strID, Options, nCookie);
			}
		}

		#endregion

		/// <summary>
		/// The three checks are independent, so a control implementing only some interfaces gets
		/// only those handlers wired.
		/// </summary>
		protected override bool SetupControlEvents()
		{
			bool bResult = true;

			// Base events: device notifications and log errors.
			if (usrControl is IRCUnifiedControlIFBaseEvents)
			{
				(usrControl as IRCUnifiedControlIFBaseEvents).DeviceNotification +=
					new UnifiedDeviceNotificationEventHandler(OnUsrCtrlDeviceNotification);
				(usrControl as IRCUnifiedControlIFBaseEvents).LogError +=
					new UnifiedLogErrorEventHandler(OnUsrCtrlLogError);
			}

			// Run-state events: connection, error, ready and run states, each relayed with the
			// state as an int.
			if (usrControl is IRCUnifiedControlBasicRunStatesEvents) 
			{
				(usrControl as IRCUnifiedControlBasicRunStatesEvents).SetDeviceConnectionState +=
					new UnifiedConnectionStateEventHandler(OnUsrCtrlConnectionState);
				(usrControl as IRCUnifiedControlBasicRunStatesEvents).SetDeviceErrorState +=
					new UnifiedErrorStateEventHandler(OnUsrCtrlErrorState);
				(usrControl as IRCUnifiedControlBasicRunStatesEvents).SetDeviceReadyState +=
					new UnifiedReadyStateEventHandler(OnUsrCtrlReadyState);
				(usrControl as IRCUnifiedControlBasicRunStatesEvents).SetDeviceRunState +=
					new UnifiedRunStateEventHandler(OnUsrCtrlRunState);
			}

			// Driver-data events that pass through to the COM sinks.
			if (usrControl is IRCDriverDataEventsIF)
			{
				(usrControl as IRCDriverDataEventsIF).RequestDriverData +=
					new RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);
				(usrControl as IRCDriverDataEventsIF).StoreDriverData +=
					new StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);
				(usrControl as IRCDriverDataEventsIF).UnlockDriverData +=
					new UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
			}

			// Always true; a control implementing none of the interfaces simply has no handlers
			// attached.
			return bResult;
		}

	}
}
