using System;
using System.Collections;
using System.Runtime.InteropServices; // needed for global guid attribute definitions

using Agilent.RapidControl.Types;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	/// <summary>
	/// Summary description for ProcessIF.
	/// </summary>
	[ClassInterface( ClassInterfaceType.None),
	Guid("CCEFAE8F-AF99-47cd-A28B-A9F4E8B8A572")]
	public class ProcessIF : COMCreation, IRCDriverDataEventsIF, IRCIFBase, IProcessIFEventsHookup
	{
		#region some variables
		/// <summary>
		/// Maps each cookie returned by Advise to its listener. The event relays below walk its
		/// values.
		/// </summary>
		private Hashtable comObjects;
		/// <summary>
		/// Last cookie handed out. It starts at 0, so the first listener gets 1.
		/// </summary>
		private int cookie;
		#endregion

		#region implementation of public events with parameters

		// implementations for parameter events
		private event DirectControlEventHandler DirectControl;
		private event RequestResponseEventHandler RequestResponse;
		private event LogEntryEventHandler LogEntry;
		private event DriverRequestEventHandler DriverRequest;
		public  event RequestDriverDataEventHandler RequestDriverData;
		public  event StoreDriverDataEventHandler StoreDriverData;
		public  event UnlockDriverDataEventHandler UnlockDriverData;
		#endregion
		#region default constructor
        /// <summary>
        /// Constructor for ProcessIF
        /// </summary>
        public ProcessIF()
		{
			// Sets up the Windows Forms parts before the listener table is created. No events can
			// be relayed until SetupControlEvents runs.
			InitializeComponent();

			comObjects = new Hashtable();
			cookie = 0;
		}
		#endregion

		#region public functions - functions from IProcessIFEventsHookup
		/// <summary>
		/// Add an object to the list of objects to be called for the events of the Process Control Interfaces of RapidControl
		/// </summary>
		/// <param name="comObject">Object of type IProcessEvents that shall receive the events</param>
		/// <returns>Number used to identify the registered object when calling Unadvise</returns>
		public int Advise(IProcessEvents comObject)
		{
			// Each call takes the next integer, so one listener added twice gets two cookies and
			// receives each event twice.
			cookie++;
			comObjects.Add(cookie, comObject);
			return(cookie);
		}

		/// <summary>
		/// Remove an object from the list of objects to be called for the events of the Process Control Interfaces of RapidControl
		/// </summary>
		/// <param name="cookie">Cookie to identify the object to be removed (was returned by call to Advise)</param>
		public void Unadvise(int cookie)
		{
			// Hashtable.Remove does nothing for an unknown cookie, so a repeated or stale Unadvise
			// is ignored.
			comObjects.Remove(cookie);
		}
		#endregion

        /// <summary>
        /// Designer-style setup. ResumeLayout(false) closes the SuspendLayout without forcing a
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProcessIF
            // 
            this.Name = "ProcessIF";
            this.ResumeLayout(false);
        }
		#region private eventdelegators

		//delegator functions for events with parameters
		private void OnUsrCtrlDirectControl(string xmlDirectCtrl)
		{
			// A null message is dropped, and no listener is called for it.
			if (xmlDirectCtrl != null)
			{
				// Listeners must not call Advise or Unadvise from inside a callback, because
				// changing a Hashtable while enumerating it throws. Hashtable order is not
				// defined, so listeners are called in no fixed order.
				foreach(object x in comObjects.Values)
				{
					// Entries that are not IProcessEvents are skipped rather than failing the
					// whole broadcast.
					IProcessEvents comObject = x as IProcessEvents;
					if (comObject != null)
					{
						comObject.DirectControl(xmlDirectCtrl);
					}//if
				}//foreach
			}//if
		}//OnUsrCtrlDirectControl
		private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Unlike DirectControl, null messages are passed through unchanged.
			foreach(object x in comObjects.Values)
			{
				IProcessEvents comObject = x as IProcessEvents;
				if (comObject != null)
				{
					comObject.LogEntry (strLogMessage,strENErrorMessage);
				}//if
			}//foreach
		}//OnUsrCtrlLogEntry
		/// <summary>
		/// The list is passed by ref to every listener in turn. Each one sees the array as the
		/// previous listener left it, and the last write reaches the caller.
		/// </summary>
		private void OnUsrCtrlDriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList)
		{
			foreach(object x in comObjects.Values)
			{
				IProcessEvents comObject = x as IProcessEvents;
				if (comObject != null)
				{
					comObject.DriverRequest(identifiers, ref DriverRequestList);
				}//if
			}//foreach
		}//OnUsrCtrlDriverRequest
		private void OnUsrCtrlRequestResponse(string xmlRequest)
		{
			if (xmlRequest != null)
			{
				foreach(object x in comObjects.Values)
				{
					IProcessEvents comObject = x as IProcessEvents;
					if (comObject != null)
					{
						comObject.RequestResponse(xmlRequest);
					}//if
				}//foreach
			}//if
		}//OnUsrCtrlRequestResponse
        /// <summary>
        /// Data and nCookie are ref, so a later listener sees and may replace what an earlier one
        /// returned. With two listeners, the second one's Data is what the control receives.
        /// </summary>
        private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
		{
			foreach(object x in comObjects.Values)
			{
				IProcessEvents comObject = x as IProcessEvents;
				if (comObject != null)
				{
					comObject.RequestDriverData(strID, Options, ref Data, ref nCookie);
				}//if
			}//foreach
		}//OnUsrCtrlRequestDriverData
		private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
		{
			foreach(object x in comObjects.Values)
			{
				IProcessEvents comObject = x as IProcessEvents;
				if (comObject != null)
				{
					comObject.StoreDriverData(strID, Options, Data, nCookie);
				}//if
			}//foreach
		}//OnUsrCtrlStoreDriverData
        /// <summary>
        /// Every registered listener gets the unlock with the same cookie. No listener's reply is
        /// collected.
        /// </summary>
        private void OnUsrCtrlUnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie)
		{
			foreach(object x in comObjects.Values)
			{
				IProcessEvents comObject = x as IProcessEvents;
				if (comObject != null)
				{
					comObject.UnlockDriverData(strID, Options, nCookie);
				}//if
			}//foreach
		}//OnUsrCtrlUnlockDriverData
		#endregion

		#region The interface for COM Control creation and setup
		/// <summary>
		/// Setup Events by subscribing for the events
		/// </summary>
		/// <returns>Boolean indicates event setup successs or failure</returns>
		protected override bool SetupControlEvents()
		{
			// This is never set to false, so the method always returns true. A control with none
			// of the event interfaces is accepted and simply raises nothing.
			bool setupOK = true;

			//Subscribe user control to process events
			if (usrControl is IRCProcessIFBaseEvents)
			{
				(usrControl as IRCProcessIFBaseEvents).LogEntry			+= new LogEntryEventHandler(OnUsrCtrlLogEntry);
				(usrControl as IRCProcessIFBaseEvents).DriverRequest	+= new DriverRequestEventHandler(OnUsrCtrlDriverRequest);
			}
			// Each interface is checked on its own, so a control may offer any mix of the three
			// event groups.
			if (usrControl is IRCProcessIFControlEvents)
			{
				(usrControl as IRCProcessIFControlEvents).DirectControl		+= new DirectControlEventHandler(OnUsrCtrlDirectControl);
				(usrControl as IRCProcessIFControlEvents).RequestResponse	+= new RequestResponseEventHandler(OnUsrCtrlRequestResponse);
			}
			// Only the driver-data relays are wired here. The three handlers must match the
			// delegate signatures of IRCDriverDataEventsIF.
			if (usrControl is IRCDriverDataEventsIF)
			{
				(usrControl as IRCDriverDataEventsIF).RequestDriverData	+= new RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);
				(usrControl as IRCDriverDataEventsIF).StoreDriverData   += new StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);
				(usrControl as IRCDriverDataEventsIF).UnlockDriverData	+= new UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
			}
			return(setupOK);
		}//SetupControlEvents
		#endregion
	}//ProcessIF
}//ns
