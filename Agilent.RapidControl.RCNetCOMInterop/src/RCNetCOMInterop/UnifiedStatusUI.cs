/*
 * Hosts a unified status control for COM clients and relays its events to them. Clients register
 * an IUnifiedStatusEvents sink with Advise and keep the returned cookie for Unadvise.
 * SetupControlEvents attaches handlers to whichever of the control's base, control and driver-data
 * event interfaces it implements. Each handler calls the matching method on every sink in
 * comObjects. The direct-control and request-response events carry a notification ID, and
 * request-response events with null XML are dropped; ControlComparer orders controls by TabIndex.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.UI;

namespace Agilent.RapidControl.RCNetCOMInterop
{
    #region Unified UI
    /// <summary>
    /// Summary description for Unified.
    /// </summary>
    /// 
    [Guid("56402FF4-907E-412a-BC39-588E7DE57DA1")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class UnifiedStatusUI : COMCreation, IRCIFBase, IUnifiedStatusUIEventsHookup, IRCDriverDataEventsIF
    {
        #region Private Member Variables
        // Event handler objects.
        public event RequestDriverDataEventHandler RequestDriverData = null;
        public event StoreDriverDataEventHandler StoreDriverData = null;
        public event UnlockDriverDataEventHandler UnlockDriverData = null;

        /// <summary>
        /// Maps cookies to sinks; shared by Advise, Unadvise and all forwarding handlers.
        /// </summary>
        private Hashtable comObjects; // Hashtable stores the pretreat IComponent COM object subscribers.
        /// <summary>
        /// Last issued cookie, set to 0 in the constructor, so the first Advise returns 1.
        /// </summary>
        private int cookie; // cookie used to access the COM objects in the comObjects.

        #endregion

        #region Constructor
        public UnifiedStatusUI()
        {
            //
            // Setup the control events handlers:
            //
            InitializeComponent();  // <-- Standard App wizard generated initialization.

            comObjects = new Hashtable();
            cookie = 0;
        }
        #endregion

        #region IUnifiedStatusUIEventsHookup Members
        /// <summary>
        /// The counter is incremented before the add, so cookies start at 1. Registering one sink
        /// twice gives two cookies and makes it receive each event twice.
        /// </summary>
        public int Advise(IUnifiedStatusEvents comObject)
        {
            cookie++;
            comObjects.Add(cookie, comObject);
            return cookie;
        }

        /// <summary>
        /// Removing an unknown or already removed cookie is a no-op on a Hashtable.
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
            // 
            // UnifiedStatusUI
            // 
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "UnifiedStatusUI";
            this.Size = new System.Drawing.Size(177, 193);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UnifiedStatusUI_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Refreshes the hosted control whenever this host paints, so it is invalidated and redrawn
        /// at once. The is test already excludes null.
        /// </summary>
        private void UnifiedStatusUI_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (usrControl != null && usrControl is UserControl)
                ((UserControl)usrControl).Refresh();
        }
        #endregion
        #region  Sink Events from UnifiedUI / Send to Unified Status
        /// <summary>
        /// Passes the notification ID and XML to each sink in the table's unspecified order. The
        /// table must not change during the loop, or the next MoveNext throws.
        /// </summary>
        private void OnUsrCtrlUnifiedDirectControl(int eNotifyID, string xmlDirectCtrl)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
                if (obj != null)
                {
                    obj.UnifiedDirectControl(eNotifyID, xmlDirectCtrl);
                    // A trace line is written after each sink call, once per sink that implements
                    // the interface.
                    System.Diagnostics.Trace.Write("Calling UnifiedDirectControl");
                }
            }
        }

        private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
                if (obj != null)
                {
                    obj.LogEntry(strLogMessage, strENErrorMessage);
                }
            }
        }

        private void OnUsrCtrlDriverRequest(string[] identifiers, ref Agilent.RapidControl.DataInterfaces.IRCDriverRequest[] DriverRequestList)
        {
            // Two error-level trace messages mark this handler: the first on every call, the
            // second before each sink call. The number of second messages therefore equals the
            // number of sinks reached.
            System.Diagnostics.Trace.TraceError("{OnUsrCtrlDriverRequest- A");
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
                if (obj != null)
                {
                    System.Diagnostics.Trace.TraceError("{OnUsrCtrlDriverRequest- B");
                    // Every sink shares the ref array, so each sees the previous sink's result and
                    // the caller gets the last one's.
                    obj.DriverRequest(identifiers, ref DriverRequestList);
                }
            }
        }

        private void OnUsrCtrlUnifiedRequestResponse(int eNotifyID, string xmlRequest)
        {
            // A null XML request is dropped before any sink is called, while an empty string is
            // still forwarded.
            if (xmlRequest != null)
            {
                IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
                    if (obj != null)
                    {
                        obj.UnifiedRequestResponse(eNotifyID, xmlRequest);
                    }
                }
            }
        }

        private void OnUsrCtrlRequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
                if (obj != null)
                {
                    // Data and nCookie are ref and pass from sink to sink. The caller sees the
                    // last sink's values, or its own if no sink is registered.
                    obj.RequestDriverData(strID, Options, ref Data, ref nCookie);
                }
            }
        }

        private void OnUsrCtrlStoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
        {
            IDictionaryEnumerator enumerator = comObjects.GetEnumerator();

            while (enumerator.MoveNext())
            {
                IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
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
                IUnifiedStatusEvents obj = enumerator.Value as IUnifiedStatusEvents;
                if (obj != null)
                {
                    obj.UnlockDriverData(strID, Options, nCookie);
                }
            }
        }
        #endregion

        /// <summary>
        /// Attaches handlers for each event interface the control implements, each check
        /// independent, and reports true in every case. Since handlers are added with +=, calling
        /// this twice for one control forwards each event twice.
        /// </summary>
        protected override bool SetupControlEvents()
        {
            bool bSetup = true;

            #region New Style UserControl subscribtion:
            //
            // Now subscribe to the compliant UserControl events
            //

            if (usrControl is Agilent.RapidControl.UI.UnifiedStatusInterfaces.IRCUIUnifiedStatusBaseEvents)
            {
                (usrControl as Agilent.RapidControl.UI.UnifiedStatusInterfaces.IRCUIUnifiedStatusBaseEvents).LogEntry
                    += new UnifiedLogEntryEventHandler(this.OnUsrCtrlLogEntry);
                (usrControl as Agilent.RapidControl.UI.UnifiedStatusInterfaces.IRCUIUnifiedStatusBaseEvents).DriverRequest
                    += new UnifiedDriverRequestEventHandler(this.OnUsrCtrlDriverRequest);
            }
            if (usrControl is Agilent.RapidControl.UI.UnifiedStatusInterfaces.IRCUIUnifiedStatusControlEvents)
            {
                (usrControl as Agilent.RapidControl.UI.UnifiedStatusInterfaces.IRCUIUnifiedStatusControlEvents).UnifiedDirectControl
                    += new UnifiedDirectControlEventHandler(this.OnUsrCtrlUnifiedDirectControl);
                (usrControl as Agilent.RapidControl.UI.UnifiedStatusInterfaces.IRCUIUnifiedStatusControlEvents).UnifiedRequestResponse
                    += new UnifiedRequestResponseEventHandler(this.OnUsrCtrlUnifiedRequestResponse);
            }

            #endregion
      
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

    #endregion

    #region ControlComparer
    /// <summary>
    /// Orders controls by ascending TabIndex and never reports two controls as equal.
    /// </summary>
    class ControlComparer : System.Collections.Generic.IComparer<Control>
    {
        #region IComparer<Control> Members

        public int Compare(Control x, Control y)
        {
            // The sign of the difference gives the order: TabIndex 2 against 5 gives -3, so x
            // sorts first.
            int ans = x.TabIndex - y.TabIndex;
            // Equal TabIndex values return 1 instead of 0, so with 4 and 4, x is placed after y. A
            // keyed sorted collection using this comparer therefore never sees the two controls as
            // duplicate keys.
            if (0 == ans) 
                ans = 1;
            return ans;
        }

        #endregion
    }
    #endregion ControlComparer
}// namespace Agilent.RapidControl.RCNetCOMInterop
