/*
 * Forwards the hosted user control's driver-data request, store and unlock events to every COM
 * sink registered through Advise. Registration hands out increasing integer cookies kept in
 * comObjects, and Unadvise drops them. SetupControlEvents subscribes the private relay handlers,
 * which enumerate the table and call each sink.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.UnifiedControlInterfaces;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	[Guid("778D9851-8329-45af-8504-8D8203411A59")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AutoConfigUI : COMCreation,
		IRCDriverDataEventsIF, IAutoConfigUIEventsHookup	
	{
		public event RequestDriverDataEventHandler RequestDriverData;
		public event StoreDriverDataEventHandler StoreDriverData;
		public event UnlockDriverDataEventHandler UnlockDriverData;
		/// <summary>
		/// Keyed by cookie; values are the sinks passed to Advise, possibly null.
		/// </summary>
		private Hashtable comObjects;
		private int cookie;
		
		public AutoConfigUI()
		{
			InitializeComponent();
			comObjects = new Hashtable();
			cookie = 0;
		}

		#region IAutoConfigUIEventsHookup Members

		/// <summary>
		/// Each call gets a fresh cookie one above the last, starting at 1, so registering the same
		/// sink twice gives two entries and duplicate callbacks.
		/// </summary>
		public int Advise(IAutoConfigUIEvents comObject)
		{
			cookie++;
			comObjects.Add(cookie, comObject);
			return cookie;
		}

		/// <summary>
		/// Unknown cookies are ignored, because Hashtable.Remove does nothing for a missing key.
		/// </summary>
		public void Unadvise(int cookie)
		{
			comObjects.Remove(cookie);
		}
		#endregion

		/// <summary>
		/// Layout is suspended while the name and the 166 by 175 size are set, and resumed without
		/// forcing an immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AutoConfigUI
			// 
			this.Name = "AutoConfigUI";
			this.Size = new System.Drawing.Size(166, 175);
			this.ResumeLayout(false);
		}

		#region user control event handlers
		/// <summary>
		/// Sinks share Data and nCookie by reference, so whatever the last sink leaves in them is
		/// what the raising control receives.
		/// </summary>
		private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options,
			ref IRCDriverData Data, ref int nCookie)
		{
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IAutoConfigUIEvents Receiver = Enumerator.Value as IAutoConfigUIEvents;
				if (Receiver != null)
					Receiver.RequestDriverData(strID, Options, ref Data, ref nCookie);
			}
		}
		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options,
			IRCDriverData Data, int nCookie)
		{
			// A sink must not call Advise or Unadvise from inside this callback. Changing the
			// table invalidates the enumerator, and the next MoveNext throws.
			IDictionaryEnumerator Enumerator = comObjects.GetEnumerator();
			while (Enumerator.MoveNext())
			{
				IAutoConfigUIEvents Receiver = Enumerator.Value as IAutoConfigUIEvents;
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
				IAutoConfigUIEvents Receiver = Enumerator.Value as IAutoConfigUIEvents;
				if (Receiver != null)
					Receiver.UnlockDriverData(strID, Options, nCookie);
			}
		}

		#endregion

		/// <summary>
		/// Only subscribes when usrControl implements the driver-data events interface; the result
		/// is true in either case.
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
