/*
 * Relays events from a hosted configuration control to COM clients. A client calls Advise with its
 * IConfigIFEvents sink and gets back an integer cookie. SetupControlEvents hooks the control's
 * log, driver-request and driver-data events to private handlers. Each handler walks the
 * comObjects table and calls the same method on every registered sink. A sink stays registered
 * until Unadvise is called with its cookie, and the table and counter are the only state the
 * hookup methods and handlers share.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ConfigInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
    #region PretreatUI
    /// <summary>
    /// Summary description for ConfigIF.
    /// </summary>
    [Guid("DEF84DF6-BEB9-41e8-A66B-B8837A10361D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConfigIF : COMCreation, IRCIFBase, IConfigIFEventsHookup, IRCDriverDataEventsIF
    {
        #region Private Member Variables
        // Event handler objects.
        private event LogEntryEventHandler LogEntry = null;  // Log entry event handler.
        private event DriverRequestEventHandler DriverRequest = null;  // Qualify Info event handler.
        public event RequestDriverDataEventHandler RequestDriverData = null;
        public event StoreDriverDataEventHandler StoreDriverData = null;
        public event UnlockDriverDataEventHandler UnlockDriverData = null;

        /// <summary>
        /// Maps each cookie handed out by Advise to its sink. A null sink may be stored but is
        /// skipped when events are forwarded.
        /// </summary>
        private Hashtable comObjects; // Hashtable stores the pretreat IComponent COM object subscribers.
        /// <summary>
        /// Last cookie issued; it starts at 0 so the first Advise returns 1, and after construction
        /// it is only incremented, never reset.
        /// </summary>
        private int cookie; // cookie used to access the COM objects in the comObjects.

        #endregion

        #region Constructor
        public ConfigIF()
        {
            //
            // Setup the control events handlers:
            //
            InitializeComponent();  // <-- Standard App wizard generated initialization.

            comObjects = new Hashtable();
            cookie = 0;
        }

        #endregion

        #region IConfigIFEventsHookup Members
        /// <summary>
        /// The counter is incremented before the add, so cookies run 1, 2, 3 and so on. Registering
        /// the same sink twice gives two cookies, and that sink then receives every event twice.
        /// </summary>
        public int Advise(IConfigIFEvents comObject)
        {
            cookie++;
            comObjects.Add(cookie, comObject);
            return cookie;
        }

        /// <summary>
        /// Removing a cookie that is not in the table does nothing, so a second Unadvise with the
        /// same cookie has no effect.
        /// </summary>
        public void Unadvise(int cookie)
        {
            comObjects.Remove(cookie);
        }

        #endregion

        #region Specialize PretreatUI Member Functions
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
        #region  Sink Events from PretreatUI / Send to SUSpretreat
        private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Each forwarding handler enumerates the live table, so the Hashtable must not change
            // during the loop. An Advise or Unadvise made from inside a sink callback would make
            // the next MoveNext throw. Hashtable order is unspecified, so sinks are not called in
            // cookie order.
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IConfigIFEvents obj = enumerator.Value as IConfigIFEvents;
                if (obj != null)
                {
                    obj.LogEntry(strLogMessage, strENErrorMessage);
                }
            }
        }

        private void OnUsrCtrlDriverRequest(string[] identifiers, ref Agilent.RapidControl.DataInterfaces.IRCDriverRequest[] DriverRequestList)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IConfigIFEvents obj = enumerator.Value as IConfigIFEvents;
                if (obj != null)
                {
                    // All sinks share one ref array. Each sink receives what the previous sink
                    // left in DriverRequestList, and the caller sees whatever the last sink
                    // leaves.
                    obj.DriverRequest(identifiers, ref DriverRequestList);
                }
            }
        }

        private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IConfigIFEvents obj = enumerator.Value as IConfigIFEvents;
                if (obj != null)
                {
                    // Data and nCookie are passed by ref down the chain of sinks. With several
                    // sinks the final values come from the last one called; with no sinks they
                    // come back unchanged.
                    obj.RequestDriverData(strID, Options, ref Data, ref nCookie);
                }
            }
        }

        private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IConfigIFEvents obj = enumerator.Value as IConfigIFEvents;
                if (obj != null)
                {
                    obj.StoreDriverData(strID, Options, Data, nCookie);
                }
            }

        }

        private void OnUsrCtrlUnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IConfigIFEvents obj = enumerator.Value as IConfigIFEvents;
                if (obj != null)
                {
                    obj.UnlockDriverData(strID, Options, nCookie);
                }
            }
        }
        #endregion

        /// <summary>
        /// Subscribes only to the event groups the hosted control implements, and a control with
        /// neither interface gets no forwarding yet still yields true. Handlers are added with +=,
        /// so calling this twice for the same control forwards every event twice.
        /// </summary>
        protected override bool SetupControlEvents()
        {
            bool bSetup = true;

            //
            // Now subscribe the control direct control events
            //

            if (usrControl is IRCConfigIFBaseEvents)
            {
                (usrControl as IRCConfigIFBaseEvents).LogEntry
                    += new LogEntryEventHandler(this.OnUsrCtrlLogEntry);
                (usrControl as IRCConfigIFBaseEvents).DriverRequest
                    += new DriverRequestEventHandler(this.OnUsrCtrlDriverRequest);
            }


            if (usrControl is IRCDriverDataEventsIF)
            {
                (usrControl as IRCDriverDataEventsIF).RequestDriverData
                    += new RequestDriverDataEventHandler(this.OnUsrCtrlRequestDriverData);
                (usrControl as IRCDriverDataEventsIF).StoreDriverData
                    += new StoreDriverDataEventHandler(this.OnUsrCtrlStoreDriverData);
                (usrControl as IRCDriverDataEventsIF).UnlockDriverData
                    += new UnlockDriverDataEventHandler(this.OnUsrCtrlUnlockDriverData);
            }


            return bSetup;
        }

    }
    #endregion PretreatUI

}// namespace Agilent.RapidControl.RCNetCOMInterop
