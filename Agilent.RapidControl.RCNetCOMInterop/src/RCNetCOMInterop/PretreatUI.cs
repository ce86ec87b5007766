/*
 * Exposes a hosted pretreat control to COM and relays its events to COM clients. Clients register
 * an IPretreatUIEvents sink with Advise and get an integer cookie back. SetupControlEvents
 * connects the control's log, driver-request, direct-control, request-response and driver-data
 * events to private handlers. Each handler calls the matching method on every sink in comObjects.
 * Painting this host also forces the hosted control to redraw, and Unadvise with the returned
 * cookie ends a sink's registration.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
    #region PretreatUI
    /// <summary>
    /// Summary description for PretreatUI.
    /// </summary>
    [Guid("dafcf90d-6d7b-4902-baf7-974383a2c817")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PretreatUI : COMCreation, IRCIFBase, IPretreatUIEventsHookup, IRCDriverDataEventsIF
    {
        #region Private Member Variables
        // Event handler objects.
        private event DirectControlEventHandler DirectControl = null;  // Direct control event handler. 
        private event RequestResponseEventHandler RequestResponse = null;  // RequestResponse event handler. 
        private event LogEntryEventHandler LogEntry = null;  // Log entry event handler.
        private event DriverRequestEventHandler DriverRequest = null;  // Qualify Info event handler.
        public event RequestDriverDataEventHandler RequestDriverData = null;
        public event StoreDriverDataEventHandler StoreDriverData = null;
        public event UnlockDriverDataEventHandler UnlockDriverData = null;

        /// <summary>
        /// Cookie-to-sink table filled by Advise and emptied by Unadvise. Every forwarding handler
        /// reads it and skips entries that are not IPretreatUIEvents, including a null sink.
        /// </summary>
        private Hashtable comObjects; // Hashtable stores the pretreat IComponent COM object subscribers.
        /// <summary>
        /// Counter behind the cookies; the constructor sets it to 0, so the first Advise returns 1.
        /// </summary>
        private int cookie; // cookie used to access the COM objects in the comObjects.

        #endregion

        #region Constructor
        public PretreatUI()
        {
            //
            // Setup the control events handlers:
            //
            InitializeComponent();  // <-- Standard App wizard generated initialization.

            comObjects = new Hashtable();
            cookie = 0;
        }

        #endregion

        #region IPretreatUIEventsHookup Members
        /// <summary>
        /// The cookie is incremented before use and serves as the table key. Adding one sink twice
        /// yields two cookies and two calls per event until both are unadvised.
        /// </summary>
        public int Advise(IPretreatUIEvents comObject)
        {
            cookie++;
            comObjects.Add(cookie, comObject);
            return cookie;
        }

        /// <summary>
        /// The parameter hides the cookie field, so only the given key is removed; an unknown key
        /// leaves the table as it is.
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PretreatUI_Paint);
        }

        /// <summary>
        /// Whenever this host paints, the hosted control, if it is a UserControl, is refreshed too,
        /// so it is invalidated and redrawn at once. The is check already rules out null.
        /// </summary>
        private void PretreatUI_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (usrControl != null && usrControl is UserControl)
            {
                (usrControl as UserControl).Refresh();
            }
        }
        #endregion
        #region  Sink Events from PretreatUI / Send to SUSpretreat
        private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Like every forwarding handler here, this loops over the live Hashtable in
            // unspecified order. A sink that calls Advise or Unadvise during the callback changes
            // the table mid-enumeration, and the next MoveNext throws.
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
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
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
                if (obj != null)
                {
                    // The same ref array passes through every sink in turn, so each sees what the
                    // previous one put there and the caller gets the last sink's result.
                    obj.DriverRequest(identifiers, ref DriverRequestList);
                }
            }
        }

        private void OnUsrCtrlDirectControl(string xmlData)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
                if (obj != null)
                {
                    // The XML text is forwarded unchanged to each sink; nothing here parses or
                    // checks it, and a null string is passed on as is.
                    obj.DirectControl(xmlData);
                }
            }
        }

        private void OnUsrCtrlRequestResponse(string xmlData)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
                if (obj != null)
                {
                    obj.RequestResponse(xmlData);
                }
            }
        }

        private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
                if (obj != null)
                {
                    // With several sinks, Data and nCookie end up as the last sink left them; with
                    // none, the caller's values are unchanged.
                    obj.RequestDriverData(strID, Options, ref Data, ref nCookie);
                }
            }
        }

        private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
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
                IPretreatUIEvents obj = enumerator.Value as IPretreatUIEvents;
                if (obj != null)
                {
                    obj.UnlockDriverData(strID, Options, nCookie);
                }
            }
        }
        #endregion

        /// <summary>
        /// Each interface check is independent, so a control may get any mix of the three event
        /// groups, and one that implements none still yields true. Handlers are added with +=, so a
        /// second call for the same control would forward each event twice.
        /// </summary>
        protected override bool SetupControlEvents()
        {
            bool bSetup = true;

            //
            // Now subscribe the control direct control events
            //

            if (usrControl is Agilent.RapidControl.UI.PretreatInterfaces.IRCUIPretreatBaseEvents)
            {
                (usrControl as Agilent.RapidControl.UI.PretreatInterfaces.IRCUIPretreatBaseEvents).LogEntry
                    += new LogEntryEventHandler(this.OnUsrCtrlLogEntry);
                (usrControl as Agilent.RapidControl.UI.PretreatInterfaces.IRCUIPretreatBaseEvents).DriverRequest
                    += new DriverRequestEventHandler(this.OnUsrCtrlDriverRequest);
            }

            // Direct-control and request-response events are hooked only here, not in the
            // configuration host, so only this host forwards them.
            if (usrControl is Agilent.RapidControl.UI.PretreatInterfaces.IRCUIPretreatControlEvents)
            {
                (usrControl as Agilent.RapidControl.UI.PretreatInterfaces.IRCUIPretreatControlEvents).DirectControl
                        += new DirectControlEventHandler(this.OnUsrCtrlDirectControl);
                (usrControl as Agilent.RapidControl.UI.PretreatInterfaces.IRCUIPretreatControlEvents).RequestResponse
                        += new RequestResponseEventHandler(this.OnUsrCtrlRequestResponse);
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
