/*
 * Forwards a driver control's log, device-state, notification and driver-data events to COM
 * clients. Clients register IControlEvents sinks through Advise, which stores each one in
 * comObjects under a new integer cookie, and remove them with Unadvise. SetupControlEvents
 * attaches the private OnUsrCtrl handlers to the event groups usrControl implements. Each handler
 * then walks comObjects and calls the matching IControlEvents method on every sink, passing enum
 * values as int.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	[Guid("BDB0317C-2CB1-4fd0-BB51-B4D9DB371749")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ControlIF :
		COMCreation, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, IRCIFBase, IControlIFEventsHookup
	{
		/// <summary>
		/// Registered IControlEvents sinks, keyed by cookie. Every OnUsrCtrl handler enumerates
		/// this table, so it is the only link from the driver control's events to the COM clients.
		/// </summary>
		private Hashtable comObjects;
		/// <summary>
		/// Counter for the next cookie. It is never decremented, so a cookie released by Unadvise
		/// is not handed out again.
		/// </summary>
		private int cookie;

		#region IRCDriverDataEventsIF Members
		public event
			RequestDriverDataEventHandler RequestDriverData;

		public event
			StoreDriverDataEventHandler StoreDriverData;

		public event
			UnlockDriverDataEventHandler UnlockDriverData;
		#endregion


		public ControlIF() : base()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			comObjects = new Hashtable();
			cookie = 0;
		}

		/// <summary>
		/// Only writes a trace line when the object is finalized; it releases nothing.
		/// </summary>
		~ControlIF()
		{
			Trace.WriteLine("Destr ControlIF");
		}

		/// <summary>
		/// COM interface that is used by the COM client to hook up (get) msg events 
		/// from this control.
		/// </summary>
		///  <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		public int Advise(IControlEvents comObject)
		{
			// Counting starts from 0, so the first sink gets cookie 1 and each later Advise gets
			// the next integer.
			cookie++;
			comObjects.Add(cookie, comObject);
			return cookie;
		}

		public void Unadvise(int cookie)
		{
			// Removing an unknown or already removed cookie leaves the table unchanged rather than
			// throwing.
			comObjects.Remove(cookie);
		}


		#region Methods and Message Callbacks
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion


		#region Direct Event Callbacks

		/// <summary>
		/// nErrorCode goes out as its underlying integer; for example, a member with value 5
		/// reaches the sink as 5.
		/// </summary>
		private void OnUsrCtrlLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
		{
			// Sinks are called in Hashtable order, not in advise order. The table must not change
			// during this loop, or MoveNext throws InvalidOperationException.
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				// The as cast with the null check skips any stored value that is not an
				// IControlEvents sink.
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.LogError(Convert.ToInt32(nErrorCode), strErrorMessage, strENErrorMessage);
			}
		}

		private void OnUsrCtrlReadyState(EDeviceReadyStates eState)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.SetDeviceReadyState(Convert.ToInt32(eState));
			}
		}

		private void OnUsrCtrlErrorState(EDeviceErrorStates eState)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.SetDeviceErrorState(Convert.ToInt32(eState));
			}
		}

		private void OnUsrCtrlConnectionState(EDeviceConnectionStates eState)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.SetDeviceConnectionState(Convert.ToInt32(eState));
			}
		}

		private void OnUsrCtrlRunState(EDeviceRunStates eState)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.SetDeviceRunState(Convert.ToInt32(eState));
			}
		}

		private void OnUsrCtrlDeviceNotification(EDeviceNotification eNotifyID, string strNotifyXML)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.DeviceNotification(Convert.ToInt32(eNotifyID), strNotifyXML);
			}
		}

		#endregion

		#region Direct Event Callbacks (IRCDriverDataEventsIF)

		/// <summary>
		/// Data and nCookie are passed by ref to each sink in turn, so each sink sees what the
		/// previous one set, and the driver control receives the last sink's values. With no sinks,
		/// both come back untouched.
		/// </summary>
		private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.RequestDriverData(strID, Options, ref Data, ref nCookie);
			}
		}

		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.StoreDriverData(strID, Options, Data, nCookie);
			}
		}

		private void OnUsrCtrlUnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IControlEvents comObject = e.Value as IControlEvents;
				if (comObject != null)
					comObject.UnlockDriverData(strID, Options, nCookie);
			}
		}

		#endregion		

		
		/// <summary>
		/// Control has been created, now setup control events (Basic, RunStates, DriverData)
		/// </summary> 
		protected override bool SetupControlEvents()
		{
			// Nothing below sets this to false, so the method returns true even when usrControl
			// implements none of the three event interfaces.
			bool result = true;

			// Each interface is checked separately, so a control can expose any mix of the base,
			// run-state and driver-data groups, and only those groups are hooked.
			if (usrControl is IRCControlIFBaseEvents)
			{
				(usrControl as IRCControlIFBaseEvents).DeviceNotification +=
					new DeviceNotificationEventHandler(OnUsrCtrlDeviceNotification);

				(usrControl as IRCControlIFBaseEvents).LogError +=
					new LogErrorEventHandler(OnUsrCtrlLogError);
			}

			if (usrControl is IRCControlBasicRunStatesEvents)
			{
				(usrControl as IRCControlBasicRunStatesEvents).SetDeviceConnectionState +=
					new ConnectionStateEventHandler(OnUsrCtrlConnectionState);

				(usrControl as IRCControlBasicRunStatesEvents).SetDeviceErrorState +=
					new ErrorStateEventHandler(OnUsrCtrlErrorState);

				(usrControl as IRCControlBasicRunStatesEvents).SetDeviceReadyState +=
					new ReadyStateEventHandler(OnUsrCtrlReadyState);

				(usrControl as IRCControlBasicRunStatesEvents).SetDeviceRunState +=
					new RunStateEventHandler(OnUsrCtrlRunState);
			}

			if (usrControl is IRCDriverDataEventsIF)
			{
				(usrControl as IRCDriverDataEventsIF).RequestDriverData +=
					new RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);

				(usrControl as IRCDriverDataEventsIF).StoreDriverData +=
					new StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);

				(usrControl as IRCDriverDataEventsIF).UnlockDriverData +=
					new UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
			}
			
			return result;
		}

	}
}
