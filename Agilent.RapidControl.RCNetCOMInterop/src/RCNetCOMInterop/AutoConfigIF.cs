/*
 * Relays driver-data requests, stores and unlocks raised by a hosted user control to every COM
 * client that has registered a sink. Clients call Advise to get a cookie and later pass it to
 * Unadvise. SetupControlEvents wires the control's events to the private relay handlers. Each
 * handler walks the shared comObjects table and calls every sink in turn.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("24255EB0-BA7F-4865-A45C-D5F48F046669")]
	public class AutoConfigIF : COMCreation,
		IRCDriverDataEventsIF, IAutoConfigIFEventsHookup
	{
		public event RequestDriverDataEventHandler RequestDriverData;
		public event StoreDriverDataEventHandler StoreDriverData;
		public event UnlockDriverDataEventHandler UnlockDriverData;
		/// <summary>
		/// Maps each issued cookie to its sink. A Hashtable does not keep insertion order, so sinks
		/// are called in no fixed order.
		/// </summary>
		private Hashtable comObjects;
		private int cookie;
		
		public AutoConfigIF()
		{
			InitializeComponent();
			comObjects = new Hashtable();
			cookie = 0;
		}

		~AutoConfigIF()
		{
			Trace.WriteLine("Destroy AutoConfigControlIF");
		}

		#region IAutoConfigIFEventsHookup Members

		/// <summary>
		/// The counter starts at 0 and is incremented before use, so the first two calls return 1
		/// and 2. A null sink is stored but skipped when relaying.
		/// </summary>
		public int Advise(IAutoConfigIFEvents comObject)
		{
			cookie++;
			comObjects.Add(cookie, comObject);
			return cookie;
		}

		/// <summary>
		/// The parameter shadows the field, so the counter is untouched. Removing a cookie that was
		/// never issued, or was already removed, does nothing.
		/// </summary>
		public void Unadvise(int cookie)
		{
			comObjects.Remove(cookie);
		}
		#endregion

		private void InitializeComponent()
		{
		}

		#region user control event handlers
		/// <summary>
		/// Data and nCookie are passed by reference through each sink in turn. A later sink
		/// therefore sees what an earlier one wrote, and the last values reach the raising control.
		/// </summary>
		private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options,
			ref IRCDriverData Data, ref int nCookie)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IAutoConfigIFEvents Receiver = Enumerator.Value as IAutoConfigIFEvents;
				if (Receiver != null)
					Receiver.RequestDriverData(strID, Options, ref Data, ref nCookie);
			}
		}
		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options,
			IRCDriverData Data, int nCookie)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IAutoConfigIFEvents Receiver = Enumerator.Value as IAutoConfigIFEvents;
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
				IAutoConfigIFEvents Receiver = Enumerator.Value as IAutoConfigIFEvents;
				if (Receiver != null)
					Receiver.UnlockDriverData(strID, Options, nCookie);
			}
		}

		#endregion

		/// <summary>
		/// Returns true even when the control lacks the driver-data events interface, in which case
		/// nothing is wired and no sink is ever called.
		/// </summary>
		protected override bool SetupControlEvents()
		{
			bool bResult = true;

			if (usrControl is IRCDriverDataEventsIF)
			{
				(usrControl as IRCDriverDataEventsIF).RequestDriverData +=
					new RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);
				(usrControl as IRCDriverDataEventsIF).StoreDriverData +=
					new StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);
				(usrControl as IRCDriverDataEventsIF).UnlockDriverData +=
					new UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
			}

			return bResult;
		}
	}
}
