/*
 * Loads a driver user control by reflection, hosts it inside a WinForms control that a COM host
 * parents into its own window, and passes the driver's events on to COM subscribers. COMCreation
 * handles the window: InitControl creates and reparents it, and DestroyControl hides it, calls
 * ReleaseDriverObject and detaches it. CreateRCObject loads the driver assembly from this
 * assembly's folder, creates the type, runs the virtual SetupControlEvents hook and docks the
 * instance as a filling child. StatusUI and MethodUI override that hook to subscribe to whichever
 * event interfaces the driver implements. Each forwards every event to the sinks registered
 * through Advise, keyed by an increasing cookie.
 */
namespace Agilent.RapidControl.RCNetCOMInterop
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
  using System.Reflection;
  using System.Runtime.InteropServices;

  using Agilent.RapidControl.Foundation;
  using Agilent.RapidControl.UI.StatusInterfaces;
	using Agilent.RapidControl.UI.MethodInterfaces;


  /// <summary>
  /// The attribute keeps this base type out of COM exposure. The two subclasses below carry their
  /// own GUIDs and are what a host creates.
  /// </summary>
  [ComVisible(false)]
  public class COMCreation : UserControl, IRCCOMCreation, IRCClassFactory
  {
    #region Attributes
		  /// <summary>
		  /// The driver instance made by CreateRCObject, and null until then. Interface, the Paint
		  /// handlers and the SetupControlEvents overrides all read it.
		  /// </summary>
		  protected object usrControl;
		#endregion

  #region Parenting

    /// <summary>
    /// Sets the parent of the driver window: the host window's control takes this control as a
    /// child, and IntPtr.Zero takes it out of its parent. Managed, so it also works where user32 is
    /// not available.
    /// </summary>
    public static void SetParent(Control child, IntPtr hWndNewParent)
    {
      // IntPtr.Zero gives null without a lookup. Control.FromHandle also returns null for a handle
      // that has no managed control in this process, so a purely native host window lands in the
      // detach branch as well.
      Control parent = (hWndNewParent == IntPtr.Zero) ? null : Control.FromHandle(hWndNewParent);
      if (parent != null)
      {
        // Adding to another control's Controls collection also removes the child from any previous
        // parent, so no explicit detach is needed first.
        parent.Controls.Add(child);
      }
      else
      {
        // Clearing Parent takes the child out of its current parent's Controls collection.
        child.Parent = null;
      }
    }
	#endregion

   #region Constructor Destructor
		/// <summary>
		/// Constructor
		/// </summary>
		public COMCreation()
		{
			InitializeComponent();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      //
      // COMCreation
      //
      this.Name = "COMCreation";
      this.ResumeLayout(false);
    }
		#endregion

	  #region IRCCOMCreation Members

    /// <summary>
    /// CreateControl must run before SetParent so that this.Handle refers to a real window; the
    /// control is then reparented into the host window. bRetVal is always set to true, and
    /// any failure surfaces as an exception instead.
    /// </summary>
    public virtual void InitControl(IntPtr hParentWnd, ref bool bRetVal)
    {
      CreateControl();
      SetParent(this, hParentWnd);
      Visible = true;
      bRetVal = true;
    }

    public virtual void GetControlHWND(ref IntPtr hWnd)
    {
      // Reading Handle forces the window to be created if it does not exist yet, so this returns a
      // real window handle even before InitControl.
      hWnd = this.Handle;
    }

    /// <summary>
    /// The order is to hide first, let the subclass release the driver, and only then detach.
    /// Passing IntPtr.Zero to SetParent takes the window out of the host.
    /// </summary>
    public virtual void DestroyControl()
    {
      Visible = false;
      ReleaseDriverObject();
      SetParent(this, IntPtr.Zero);
    }

    #endregion

    #region IRCClassFactory Members
    /// <summary>
    /// Empty hook that DestroyControl runs after hiding and before detaching. Neither StatusUI nor
    /// MethodUI overrides it.
    /// </summary>
    protected virtual void ReleaseDriverObject()
    {
    }

    /// <summary>
    /// Reorders the children of userControl with ControlComparer, then recurses into the new
    /// control's subtree, or into every child when newControl is null. Any exception is swallowed,
    /// so a failed reorder leaves the tree in whatever order it reached.
    /// </summary>
    private void SortControlList(Control userControl, Control newControl)
    {
      System.Collections.Generic.List<Control> sortList = new System.Collections.Generic.List<Control>();

      try
      {
        // The handler comes off while children are cleared and re-added, so those Add calls do not
        // raise ControlAdded back into this method. The -= before the += at the end keeps it to a
        // single subscription per control.
        userControl.ControlAdded -= new ControlEventHandler(userControl_ControlAdded);

        // A read-only collection keeps its order, but its children are still visited below.
        if (!userControl.Controls.IsReadOnly)
        {
          // The children are copied out before Clear, so the list is the only holder of them while
          // the collection is empty.
          for (int i = userControl.Controls.Count - 1; i >= 0; i--)
          {
            sortList.Add(userControl.Controls[i]);
          }

          // Re-adding in sorted order makes the collection index, which WinForms uses for docking
          // and z-order, follow the comparer.
          userControl.Controls.Clear();

          sortList.Sort(new ControlComparer());

          foreach (Control ctrl in sortList)
          {
            userControl.Controls.Add(ctrl);
          }
        }

        // When a control was just added, only its own subtree is sorted. For example, a panel
        // gains a button: the panel's children are resorted here, and then only the button's
        // descendants.
        if (newControl != null)
        {
          SortControlList(newControl, null);
        }
        else
        {

        // Each recursive call ends by subscribing its control, so every visited descendant also
        // gets the ControlAdded handler.
        foreach (Control ctrl in userControl.Controls)
        {
          SortControlList(ctrl, null);
        }
        }

        userControl.ControlAdded += new ControlEventHandler(userControl_ControlAdded);
      }
      catch
      {
      }
    }


    /// <summary>
    /// The sender is hidden while its children are removed and re-added, and it is shown again
    /// afterwards whatever its visibility was before.
    /// </summary>
    private void userControl_ControlAdded(object sender, ControlEventArgs e)
    {
      Control ctrl = (Control)sender;
      ctrl.Visible = false;
      SortControlList(ctrl, e.Control);
      ctrl.Visible = true;
    }

    /// <summary>
    /// Returns the result of SetupControlEvents. It returns false when the type is not found or no
    /// instance is created. Exceptions are rethrown, not turned into false.
    /// </summary>
    public bool CreateRCObject(string strAssemblyFile, string strClassType)
    {
      bool bSuccess = false;
      RapidControlAssemblyResolver arDriver = new RapidControlAssemblyResolver();
      // Attached only for the load and creation below; the finally block detaches it on every
      // path.
      arDriver.Attach();

      Assembly executingAssembly = Assembly.GetExecutingAssembly();
      // The driver path is built from this assembly's folder. For example, an interop assembly at
      // dir\Interop.dll with strAssemblyFile "Drv.dll" gives dir\Drv.dll. Path.Combine returns
      // strAssemblyFile unchanged when it is already rooted.
      string _dirstring = executingAssembly.Location;
      _dirstring = System.IO.Path.GetDirectoryName(_dirstring);
      _dirstring = _dirstring.Trim();
      _dirstring = System.IO.Path.Combine(_dirstring, strAssemblyFile);

      try
      {
        Assembly asmDriver = Assembly.LoadFrom(_dirstring);

        // strClassType must be the namespace-qualified type name. An unknown name gives null, not
        // an exception, so the method returns false.
        Type typDriver = asmDriver.GetType(strClassType);

        if (typDriver != null)
        {
          // Needs a public parameterless constructor. An exception thrown inside it arrives
          // wrapped in a TargetInvocationException, which the catch below unwraps.
          usrControl = Activator.CreateInstance(typDriver);

          if (usrControl != null)
          {
            // The events are wired before the control is created and added. An object that is not
            // a UserControl still returns this result but is never shown.
            bSuccess = SetupControlEvents();

            if (usrControl is UserControl)
            {
              (usrControl as UserControl).CreateControl();

              // This control takes the driver's size first. Dock Fill then keeps the child matched
              // to the client area as this control resizes.
              Size = (usrControl as UserControl).Size;

              (usrControl as UserControl).Left = ClientRectangle.Left;

              (usrControl as UserControl).Top = ClientRectangle.Top;

              (usrControl as UserControl).Dock = DockStyle.Fill;
              this.Controls.Add(usrControl as UserControl);

              Refresh();
            }
          }
        }
      }
      catch (Exception e)
      {
        // Reflection wraps the driver's own exception, so the inner one is rethrown to give the
        // caller the driver's error, not the reflection wrapper.
        if (e.InnerException != null)
        {
          System.Diagnostics.Trace.WriteLine("[RCNET-INTEROP] CreateRCObject inner exception: " + e.InnerException.Message);

          throw e.InnerException;
        }
        else
        {
         System.Diagnostics.Trace.WriteLine("[RCNET-INTEROP] CreateRCObject exception: " + e.Message);

          throw e;
        }
      }
      finally
      {
        // Runs on success, on a false result and when an exception is rethrown.
        arDriver.Detach();
      }

      return bSuccess;
    }

    /// <summary>
    /// Null before CreateRCObject succeeds, or when the driver object does not implement IRCIFBase.
    /// </summary>
    public IRCIFBase Interface
    {
      get
      {
        return (usrControl as IRCIFBase);
      }
    }
		#endregion

    /// <summary>
    /// Default hook returning true. The overrides below also always return true, whatever the
    /// driver implements.
    /// </summary>
    protected virtual bool SetupControlEvents()
    {
      return true;
    }

  }

  /// <summary>
  /// Exposed to COM only through the interfaces it implements. It forwards a status driver's events
  /// to every registered IStatusEvents sink.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None),
  GuidAttribute("3D36C058-D48E-4a99-82F7-BCBC5BA72C1D")]
  public class StatusUI : COMCreation, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, IRCIFBase, IStatusUIEventsHookup
  {
    #region Attributes
    #region Events IRCUIStatusBaseEvents
    private event Types.DirectControlEventHandler DirectControl;
    private event Types.RequestResponseEventHandler RequestResponse;
    private event Types.LogEntryEventHandler LogEntry;
    private event Types.DriverRequestEventHandler DriverRequest;

    #endregion

    #region Events IRCDriverDataConnectEvents
    /// <summary>
    /// These public events satisfy the IRCDriverDataEventsIF members this class declares. The
    /// driver's matching events reach sinks through comObjects instead.
    /// </summary>
    public event DriverStorageInterfaces.RequestDriverDataEventHandler RequestDriverData;
    public event DriverStorageInterfaces.StoreDriverDataEventHandler StoreDriverData;
    public event DriverStorageInterfaces.UnlockDriverDataEventHandler UnlockDriverData;


    #endregion

    /// <summary>
    /// Maps each cookie returned by Advise to its sink. Hashtable order is not defined, so sinks
    /// are called in no guaranteed order.
    /// </summary>
    IDictionary comObjects;

    /// <summary>
    /// The last cookie issued. It starts at 0, so the first Advise returns 1.
    /// </summary>
    private int cookie;
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public StatusUI()
    {
      InitializeComponent();

      comObjects = new Hashtable();
      cookie = 0;
    }

    #endregion

    #region IAdviseSink
    /// <summary>
    /// Cookies only grow: two calls return 1 and 2, Unadvise(1) leaves 2, and the next call returns
    /// 3. A cookie is never reused, so Add does not hit a duplicate key.
    /// </summary>
    public int Advise(IStatusEvents comObject)
    {
      cookie++;
      comObjects.Add(cookie, comObject);
      return cookie;
    }

    /// <summary>
    /// Hashtable.Remove ignores a key that is not present, so an unknown or repeated cookie does
    /// nothing.
    /// </summary>
    public void Unadvise(int cookie)
    {
      comObjects.Remove(cookie);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.Name = "StatusUI";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.StatusUI_Paint);
    }
    #endregion

    /// <summary>
    /// Each repaint of this host forces an immediate repaint of the hosted driver control.
    /// </summary>
    private void StatusUI_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      if (usrControl != null && usrControl is UserControl)
      {
        (usrControl as UserControl).Refresh();
      }
    }

    private void OnUsrCtrlDirectControl(string xmlDirectCtrl)
    {
      // Only this forwarder drops a null payload; the others pass null arguments through to the
      // sinks.
      if (xmlDirectCtrl != null)
      {
        IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
        // Hashtable enumeration fails if the table changes, so a sink must not call Advise or
        // Unadvise from inside these callbacks. Entries that are not IStatusEvents, including
        // null, are skipped.
        while (enumerator.MoveNext())
        {
          IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
          if (statusEvents != null)
          {
            statusEvents.DirectControl(xmlDirectCtrl);
          }
        }
      }
    }

    private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
   {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
        if (statusEvents != null)
        {
          statusEvents.LogEntry(strLogMessage, strENErrorMessage);
        }
      }
    }


      /// <summary>
      /// The same array reference is passed to each sink in turn. Each sink sees what the one
      /// before it stored, and the last value goes back to the driver.
      /// </summary>
      private void OnUsrCtrlDriverRequest(string[] identifiers, ref DataInterfaces.IRCDriverRequest[] DriverRequestList)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
        if (statusEvents != null)
        {
          statusEvents.DriverRequest(identifiers, ref DriverRequestList);
        }
      }
    }

    private void OnUsrCtrlRequestResponse(string xmlRequest)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
        if (statusEvents != null)
        {
          statusEvents.RequestResponse(xmlRequest);
        }
      }
    }

    /// <summary>
    /// Data and nCookie are threaded by ref through all sinks, so the final sink's values are what
    /// the driver receives.
    /// </summary>
    private void OnUsrCtrlRequestDriverData(String strID, DataInterfaces.IRCDriverDataOptions Options,
                                            ref DataInterfaces.IRCDriverData Data, ref int nCookie)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
        if (statusEvents != null)
        {
          statusEvents.RequestDriverData(strID, Options, ref Data, ref nCookie);
        }
      }
    }

    private void OnUsrCtrlStoreDriverData(String strID,
                                          DataInterfaces.IRCDriverDataOptions Options, DataInterfaces.IRCDriverData Data, int nCookie)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
        if (statusEvents != null)
        {
          statusEvents.StoreDriverData(strID, Options, Data, nCookie);
        }
      }
    }

    private void OnUsrCtrlUnlockDriverData(String strID,
                                           DataInterfaces.IRCDriverDataOptions Options, int nCookie)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IStatusEvents statusEvents = enumerator.Value as IStatusEvents;
        if (statusEvents != null)
        {
          statusEvents.UnlockDriverData(strID, Options, nCookie);
        }
      }
    }

    /// <summary>
    /// Each interface is checked on its own, so a driver implementing several gets every matching
    /// subscription. A driver with none still returns true and raises nothing here.
    /// </summary>
    protected override bool SetupControlEvents()
    {
      bool bSuccess = true;

      // Called automatically after usrctrl created
      if (usrControl is IRCUIStatusBaseEvents)
      {
        (usrControl as IRCUIStatusBaseEvents).LogEntry += new Types.LogEntryEventHandler(OnUsrCtrlLogEntry);
        (usrControl as IRCUIStatusBaseEvents).DriverRequest += new Types.DriverRequestEventHandler(OnUsrCtrlDriverRequest);
      }

      if (usrControl is IRCUIStatusControlEvents)
      {
        (usrControl as IRCUIStatusControlEvents).DirectControl += new Types.DirectControlEventHandler(OnUsrCtrlDirectControl);

        (usrControl as IRCUIStatusControlEvents).RequestResponse += new Types.RequestResponseEventHandler(OnUsrCtrlRequestResponse);
      }

      if (usrControl is DriverStorageInterfaces.IRCDriverDataEventsIF)
      {
        (usrControl as DriverStorageInterfaces.IRCDriverDataEventsIF).RequestDriverData +=
          new DriverStorageInterfaces.RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);

        (usrControl as DriverStorageInterfaces.IRCDriverDataEventsIF).StoreDriverData +=
          new DriverStorageInterfaces.StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);
        (usrControl as DriverStorageInterfaces.IRCDriverDataEventsIF).UnlockDriverData +=
          new DriverStorageInterfaces.UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
      }

      return bSuccess;
    }
  }

  /// <summary>
  /// The method-editor counterpart of StatusUI. It forwards to IMethodEvents sinks and adds the
  /// expected-trace and dirty-state events.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None),
  GuidAttribute("86B5FDEC-A408-4f23-9F59-A78878CCA7C2")]
  public class MethodUI : COMCreation, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, IRCIFBase, IMethodUIEventsHookup
  {
    #region Attributes
    #region Events IRCUIStatusBaseEvents
    private event Types.DirectControlEventHandler DirectControl;
    private event Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;
    private event Types.RequestResponseEventHandler RequestResponse;
    private event Types.LogEntryEventHandler LogEntry;
    private event Types.DriverRequestEventHandler DriverRequest;

    #endregion

    #region Events IRCUIMethodModifyStateEvents
    private event Types.DirtyEventHandler Dirty;

    #endregion

    #region Events IRCDriverDataConnectEvents
    public event DriverStorageInterfaces.RequestDriverDataEventHandler RequestDriverData;
    public event DriverStorageInterfaces.StoreDriverDataEventHandler StoreDriverData;
    public event DriverStorageInterfaces.UnlockDriverDataEventHandler UnlockDriverData;


    #endregion

    IDictionary comObjects;

    private int cookie;
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public MethodUI()
    {
      InitializeComponent();

      comObjects = new Hashtable();
      cookie = 0;
    }

    #endregion

    #region IAdviseSink
    /// <summary>
    /// Same cookie scheme as StatusUI.Advise, and it also writes a trace line on each registration.
    /// </summary>
    public int Advise(IMethodEvents comObject)
    {
      cookie++;
      comObjects.Add(cookie, comObject);
      System.Diagnostics.Trace.Write("MethodUI - Advise");
      return cookie;
    }

    /// <summary>
    /// Removing a missing cookie is ignored by the Hashtable.
    /// </summary>
    public void Unadvise(int cookie)
    {
      comObjects.Remove(cookie);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.Name = "MethodUI";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.MethodUI_Paint);
    }
    #endregion

    private void MethodUI_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      if (usrControl != null && usrControl is UserControl)
      {
        (usrControl as UserControl).Refresh();
      }
    }

    private void OnUsrCtrlDirectControl(string xmlDirectCtrl)
    {
      // A null payload is dropped here, as in StatusUI.
      if (xmlDirectCtrl != null)
      {
        IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
        while (enumerator.MoveNext())
        {
          IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
          if (methodEvents != null)
          {
            methodEvents.DirectControl(xmlDirectCtrl);
          }
        }
      }
    }

    /// <summary>
    /// Both arrays are the driver's own instances, handed to each sink without a copy.
    /// </summary>
    private void OnUsrCtrlUpdateExpectedTrace(int nTraceNumber, double[] dArrSecData, double[] dArrPtData)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.UpdateExpectedTrace(nTraceNumber, dArrSecData, dArrPtData);
        }
      }
    }

    private void OnUsrCtrlLogEntry(string strLogMessage, string strENErrorMessage)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.LogEntry(strLogMessage, strENErrorMessage);
        }
      }
    }


      /// <summary>
      /// The ref array passes through the sinks in turn, and the last sink's value returns to the
      /// driver.
      /// </summary>
      private void OnUsrCtrlDriverRequest(string[] identifiers, ref DataInterfaces.IRCDriverRequest[] DriverRequestList)
      {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.DriverRequest(identifiers, ref DriverRequestList);
        }
      }
    }

    private void OnUsrCtrlRequestResponse(string xmlRequest)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.RequestResponse(xmlRequest);
        }
      }
    }

    /// <summary>
    /// Carries no data; every sink is simply told that the driver's method state changed.
    /// </summary>
    private void OnUsrCtrlDirty()
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.Dirty();
        }
      }
    }

    /// <summary>
    /// Data and nCookie flow by ref from sink to sink and back to the driver.
    /// </summary>
    private void OnUsrCtrlRequestDriverData(String strID, DataInterfaces.IRCDriverDataOptions Options,
                                            ref DataInterfaces.IRCDriverData Data, ref int nCookie)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.RequestDriverData(strID, Options, ref Data, ref nCookie);
        }
      }
    }

    private void OnUsrCtrlStoreDriverData(String strID,
                                          DataInterfaces.IRCDriverDataOptions Options, DataInterfaces.IRCDriverData Data, int nCookie)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.StoreDriverData(strID, Options, Data, nCookie);
        }
      }
    }

    private void OnUsrCtrlUnlockDriverData(String strID,
                                           DataInterfaces.IRCDriverDataOptions Options, int nCookie)
    {
      IDictionaryEnumerator enumerator = comObjects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IMethodEvents methodEvents = enumerator.Value as IMethodEvents;
        if (methodEvents != null)
        {
          methodEvents.UnlockDriverData(strID, Options, nCookie);
        }
      }
    }

    /// <summary>
    /// Unlike the status version, the base interface here also supplies UpdateExpectedTrace, and a
    /// separate interface supplies the dirty notification.
    /// </summary>
    protected override bool SetupControlEvents()
    {
      bool bSuccess = true;

      // Called automatically after usrctrl created
      if (usrControl is IRCUIMethodBaseEvents)
      {
        (usrControl as IRCUIMethodBaseEvents).LogEntry += new Types.LogEntryEventHandler(OnUsrCtrlLogEntry);
        (usrControl as IRCUIMethodBaseEvents).DriverRequest += new Types.DriverRequestEventHandler(OnUsrCtrlDriverRequest);
        (usrControl as IRCUIMethodBaseEvents).UpdateExpectedTrace += new Types.UpdateExpectedTraceEventHandler(OnUsrCtrlUpdateExpectedTrace);
      }

      if (usrControl is IRCUIMethodControlEvents)
      {
        (usrControl as IRCUIMethodControlEvents).DirectControl += new Types.DirectControlEventHandler(OnUsrCtrlDirectControl);

        (usrControl as IRCUIMethodControlEvents).RequestResponse += new Types.RequestResponseEventHandler(OnUsrCtrlRequestResponse);
      }

      if (usrControl is IRCUIMethodModifyStateEvents)
      {
        (usrControl as IRCUIMethodModifyStateEvents).DirtyEvent += new Types.DirtyEventHandler(OnUsrCtrlDirty);
      }

      // Driver data storage events are wired the same way as in StatusUI.
      if (usrControl is DriverStorageInterfaces.IRCDriverDataEventsIF)
      {
        (usrControl as DriverStorageInterfaces.IRCDriverDataEventsIF).RequestDriverData +=
          new DriverStorageInterfaces.RequestDriverDataEventHandler(OnUsrCtrlRequestDriverData);

        (usrControl as DriverStorageInterfaces.IRCDriverDataEventsIF).StoreDriverData +=
          new DriverStorageInterfaces.StoreDriverDataEventHandler(OnUsrCtrlStoreDriverData);
        (usrControl as DriverStorageInterfaces.IRCDriverDataEventsIF).UnlockDriverData +=
          new DriverStorageInterfaces.UnlockDriverDataEventHandler(OnUsrCtrlUnlockDriverData);
      }

      return bSuccess;
    }
  }
}
