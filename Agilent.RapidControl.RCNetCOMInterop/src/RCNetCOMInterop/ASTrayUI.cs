/*
 * Relays a tray user control's events to COM clients. A client calls Advise with an
 * IASTrayUIEvents sink and gets an integer cookie; the sink stays in comObjects until Unadvise is
 * called with that cookie. SetupControlEvents attaches the private OnUsrCtrl handlers to whichever
 * event groups usrControl implements. Each handler then calls the matching method on every stored
 * sink.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	[Guid("A16ECCDF-9681-40fa-84EF-77FD3DA5E978")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ASTrayUI :
		COMCreation, IRCDriverDataEventsIF, IRCIFBase, IASTrayUIEventsHookup
	{
		/// <summary>
		/// Advised sinks, keyed by their int cookie. Advise fills this table, Unadvise empties it,
		/// and every OnUsrCtrl handler reads it.
		/// </summary>
		private Hashtable comObjects;
		/// <summary>
		/// The last cookie handed out. It only ever grows, so a cookie released by Unadvise is
		/// never issued again.
		/// </summary>
		private int cookie;

		#region IASTrayUIEvents Members
		private event
			LogEntryEventHandler LogEntry;

		private event
			DriverRequestEventHandler DriverRequest;

		private event
			COMVialActionEventHandler VialAction;
		#endregion

		#region IRCDriverDataEventsIF Members
		public event
			RequestDriverDataEventHandler RequestDriverData;

		public event
			StoreDriverDataEventHandler StoreDriverData;

		public event
			UnlockDriverDataEventHandler UnlockDriverData;
		#endregion


		public ASTrayUI() : base()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			comObjects = new Hashtable();
			cookie = 0;
		}

		/// <summary>
		/// COM interface that is used by the COM client to hook up (get) msg events 
		/// from this control.
		/// </summary>
		///  <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		public int Advise(IASTrayUIEvents comObject)
		{
			// Incrementing before use makes the first cookie 1, then 2, 3 and so on. Hashtable.Add
			// would throw ArgumentException if a key were ever repeated.
			cookie++;
			comObjects.Add(cookie, comObject);
			return cookie;
		}

		public void Unadvise(int cookie)
		{
			// The parameter hides the field here. Removing a cookie that is not present leaves the
			// table unchanged.
			comObjects.Remove(cookie);
		}


		#region Methods and Message Callbacks
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ASTrayUI
			// 
			this.SuspendLayout();
			this.Name = "ASTrayUI";
			this.Size = new System.Drawing.Size(166, 175);
			this.ResumeLayout(false);
		}
		#endregion

		#region Direct Event Callbacks (IASTrayUIEventsHookup) 

		private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Sinks are called in Hashtable order, not in the order they were advised. A sink that
			// calls Advise or Unadvise inside this callback changes the table, and the next
			// MoveNext then throws.
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IASTrayUIEvents comObject = e.Value as IASTrayUIEvents;
				if (comObject != null)
					comObject.LogEntry(strLogMessage, strENErrorMessage);
			}
		}

		/// <summary>
		/// DriverRequestList is passed by ref from sink to sink, so each sink sees the list the
		/// previous one left. The caller gets back whatever the last sink set, or the list
		/// unchanged if there are no sinks.
		/// </summary>
		private void OnUsrCtrlDriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IASTrayUIEvents comObject = e.Value as IASTrayUIEvents;
				if (comObject != null)
					comObject.DriverRequest(identifiers, ref DriverRequestList);
			}
		}

		private void OnUsrCtrlVialAction(string strVial, ERCVialActions Action)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				// Action is sent as its underlying integer because IASTrayUIEvents.VialAction
				// takes an int; for example, an enum member with value 3 reaches the sink as 3.
				IASTrayUIEvents comObject = e.Value as IASTrayUIEvents;
				if (comObject != null)
					comObject.VialAction(strVial, Convert.ToInt32(Action));
			}
		}

		#endregion

		#region Direct Event Callbacks (IRCDriverDataEventsIF)

		private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IASTrayUIEvents comObject = e.Value as IASTrayUIEvents;
				if (comObject != null)
					comObject.RequestDriverData(strID, Options, ref Data, ref nCookie);
			}
		}

		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IASTrayUIEvents comObject = e.Value as IASTrayUIEvents;
				if (comObject != null)
					comObject.StoreDriverData(strID, Options, Data, nCookie);
			}
		}

		private void OnUsrCtrlUnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie)
		{
			IDictionaryEnumerator e = comObjects.GetEnumerator();
			while (e.MoveNext())
			{
				IASTrayUIEvents comObject = e.Value as IASTrayUIEvents;
				if (comObject != null)
					comObject.UnlockDriverData(strID, Options, nCookie);
			}
		}

		#endregion

		/// <summary>
		/// Hooks only the event groups the driver control implements; always returns true.
		/// </summary>
		protected override bool SetupControlEvents()
		{
			// Each group is hooked only if usrControl implements its interface. A control with
			// neither group gets no handlers, and the method still returns true.
			if (usrControl is Agilent.RapidControl.UI.TrayInterfaces.IRCUITrayBaseEvents)
			{
				(usrControl as Agilent.RapidControl.UI.TrayInterfaces.IRCUITrayBaseEvents).LogEntry +=
					new LogEntryEventHandler(OnUsrCtrlLogEntry);
				(usrControl as Agilent.RapidControl.UI.TrayInterfaces.IRCUITrayBaseEvents).DriverRequest +=
					new DriverRequestEventHandler(OnUsrCtrlDriverRequest);
				(usrControl as Agilent.RapidControl.UI.TrayInterfaces.IRCUITrayBaseEvents).VialAction +=
					new VialActionEventHandler(OnUsrCtrlVialAction);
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

			return true;
		}

	}
}
