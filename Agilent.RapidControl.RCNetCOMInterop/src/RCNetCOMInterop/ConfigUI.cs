/*
 * Bridges a hosted driver user control to COM hosts: SetupControlEvents subscribes to whichever
 * configuration and driver-data event groups the control implements, and each handler relays the
 * call to every sink registered through Advise. The sinks sit in one Hashtable keyed by integer
 * cookie, which Advise, Unadvise and all handlers share. A handler calls the sinks one after
 * another on the calling thread, so by-ref arguments pass through them in sequence. Hashtable
 * enumeration order is not tied to registration order, so which sink runs last is not fixed.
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
	/// <summary>
	/// COM-visible wrapper that forwards configuration and driver-data events from the hosted user
	/// control to every advised IConfigurationEvents subscriber.
	/// </summary>
	[Guid("637FB14F-93C2-4ffa-9271-53B39B15E34E")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ConfigUI : COMCreation,
		IRCDriverDataEventsIF, IConfigUIEventsHookup
	{
		event LogEntryEventHandler LogEntry;
		event DriverRequestEventHandler DriverRequest;
		event DirtyEventHandler Dirty;
		public event RequestDriverDataEventHandler RequestDriverData;
		public event StoreDriverDataEventHandler StoreDriverData;
		public event UnlockDriverDataEventHandler UnlockDriverData;
		/// <summary>
		/// Maps each cookie handed out by Advise to its sink. Every forwarding handler enumerates
		/// this table, so adding or removing entries from inside a sink callback invalidates the
		/// running enumerator and the next MoveNext throws.
		/// </summary>
		private Hashtable comObjects;
		/// <summary>
		/// Last cookie handed out; 0 until the first Advise.
		/// </summary>
		private int cookie;

		public ConfigUI()
		{
			InitializeComponent();
			comObjects = new Hashtable();
			cookie = 0;
		}

		#region IConfigUIEventsHookup Members

		/// <summary>
		/// Cookies start at 1 and increase per call, unique for this instance. A removed cookie is
		/// not reused.
		/// </summary>
		public int Advise(IConfigurationEvents comObject)
		{
			// Incrementing before Add gives the first three sinks 1, 2 and 3; after Unadvise(2)
			// the next Advise still returns 4.
			cookie++;
			comObjects.Add(cookie, comObject);
			return cookie;
		}

		/// <summary>
		/// Unknown cookies are ignored by Hashtable.Remove.
		/// </summary>
		public void Unadvise(int cookie)
		{
			comObjects.Remove(cookie);
		}
		#endregion

		private void InitializeComponent()
		{
			this.Name = "ConfigUI";
		}

		/// <summary>
		/// Hooks only the event groups the driver control implements; always returns true.
		/// </summary>
		protected override bool SetupControlEvents()
		{
			// Each block tests one interface with is and subscribes through as, so a control
			// implementing none of them gets no handlers and none of its events reach a sink.
			if (usrControl is Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigBaseEvents)
			{
				(usrControl as Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigBaseEvents).LogEntry +=
					new LogEntryEventHandler(OnUsrCtrlLogEntry);
				(usrControl as Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigBaseEvents).DriverRequest +=
					new DriverRequestEventHandler(OnUsrCtrlDriverRequest);
			}

			if (usrControl is Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigControlEvents)
			{
				(usrControl as Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigControlEvents).DirectControl +=
					new DirectControlEventHandler(OnUsrCtrlDirectControl);
				(usrControl as Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigControlEvents).RequestResponse +=
					new RequestResponseEventHandler(OnUsrCtrlRequestResponse);
			}

			// The control's DirtyEvent is relayed to each sink as Dirty.
			if (usrControl is Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigModifyStateEvents)
			{
				(usrControl as Agilent.RapidControl.UI.ConfigInterfaces.IRCUIConfigModifyStateEvents).DirtyEvent +=
					new DirtyEventHandler(OnUsrCtrlDirty);
			}

			// These driver-data events go to the sinks through the three handlers below, which do
			// not raise this class's own events of the same names.
			if (usrControl is IRCDriverDataEventsIF)
			{
				(usrControl as IRCDriverDataEventsIF).RequestDriverData +=
					new RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);
				(usrControl as IRCDriverDataEventsIF).StoreDriverData +=
					new StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);
				(usrControl as IRCDriverDataEventsIF).UnlockDriverData +=
					new UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
			}

			return true;
		}

		#region user control event handlers
		/// <summary>
		/// A null XML payload is dropped, so subscribers never receive null here.
		/// </summary>
		private void OnUsrCtrlDirectControl(string xmlDirectCtrl)
		{
			if (xmlDirectCtrl != null)
			{
				IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
				while (Enumerator.MoveNext())
				{
					// The as cast yields null for a null sink stored by Advise, and such entries
					// are skipped.
					IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
					if (Receiver != null)
						Receiver.DirectControl(xmlDirectCtrl);
				}			
			}
		}
		/// <summary>
		/// Null requests are not forwarded to any subscriber.
		/// </summary>
		private void OnUsrCtrlRequestResponse(string xmlRequest)
		{
			if (xmlRequest != null)
			{
				IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
				while (Enumerator.MoveNext())
				{
					IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
					if (Receiver != null)
						Receiver.RequestResponse(xmlRequest);
				}			
			}
		}
		/// <summary>
		/// Unlike the XML handlers, log entries are forwarded even when either message string is
		/// null.
		/// </summary>
		private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
				if (Receiver != null)
					Receiver.LogEntry(strLogMessage, strENErrorMessage);
			}			
		}
		/// <summary>
		/// DriverRequestList is passed by ref through each subscriber in turn. The array left by
		/// the last subscriber is what the caller gets back.
		/// </summary>
		private void OnUsrCtrlDriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList)
		{
			// The trace lines bracket the loop, so a trace listener shows when the request enters
			// and leaves the sinks.
			Trace.Write("In OnUsrCtrlDriverRequest");
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
				if (Receiver != null)
				{
					Trace.Write("Calling DriverRequest");
					Receiver.DriverRequest(identifiers, ref DriverRequestList);
				}
			}	
			Trace.Write("Out OnUsrCtrlDriverRequest");
		}
		private void OnUsrCtrlDirty()
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
				if (Receiver != null)
					Receiver.Dirty();
			}			
		}

		/// <summary>
		/// Data and nCookie are passed by ref through each subscriber. The last writer's values
		/// reach the control.
		/// </summary>
		private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options,
			ref IRCDriverData Data, ref int nCookie)
		{
			// With sinks A then B, if A sets Data and nCookie to 5 and B leaves them alone, the
			// control receives A's data and cookie 5; if B overwrites them, A's values are lost.
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
				if (Receiver != null)
					Receiver.RequestDriverData(strID, Options, ref Data, ref nCookie);
			}
		}
		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options,
			IRCDriverData Data, int nCookie)
		{
			// Every sink receives the same Data and nCookie, since they are passed by value.
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
				if (Receiver != null)
					Receiver.StoreDriverData(strID, Options, Data, nCookie);
			}			
		}
		private void OnUsrCtrlUnlockDriverData(string strID, IRCDriverDataOptions Options,
			int nCookie)
		{
			// With no sinks advised the loop body never runs and the unlock does nothing.
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IConfigurationEvents Receiver = Enumerator.Value as IConfigurationEvents;
				if (Receiver != null)
					Receiver.UnlockDriverData(strID, Options, nCookie);
			}
		}

		#endregion
	}
}
