using System.Runtime.InteropServices;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{
	/// <summary>
	/// The delegates are kept out of the COM type library. COM clients get events through the
	/// Advise-style interfaces instead.
	/// </summary>
	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMConnectionStateEventHandler(int eState);

	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMDeviceNotificationEventHandler(int eNotifyID, string strNotifyXML);


	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMErrorStateEventHandler(int eState);


	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMLogErrorEventHandler(int nErrorCode, string strErrorMessage, string strENErrorMessage);


	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMReadyStateEventHandler(int eState);


	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMRunStateEventHandler(int eState);

	[ComVisible(false)]  // disable COM interop for del
	public delegate void COMVialActionEventHandler(string strVial, int nAction);


	/// <summary>
	/// Outgoing callback interface for ControlIF. Late-bound clients call by DispId, so existing
	/// ids and the Guid must stay fixed; new members need new ids.
	/// </summary>
	[Guid("943D2E3D-375B-4f8e-AD88-5C927B48994D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IControlEvents
	{
		/// <summary>
		/// All state and code arguments are enum values sent as their underlying int.
		/// </summary>
		[DispId(1)]
		void LogError(int nErrorCode, string strErrorMessage, string strENErrorMessage);
		[DispId(2)]
		void SetDeviceReadyState(int eState);
		[DispId(3)]
		void SetDeviceErrorState(int eState);
		[DispId(4)]
		void SetDeviceConnectionState(int eState);
		[DispId(5)]
		void SetDeviceRunState(int eState);
		[DispId(6)]
		void DeviceNotification(int eNotifyID, string strNotifyXML);
		/// <summary>
		/// The ref parameters let a client fill in the data and cookie that go back to the control.
		/// </summary>
		[DispId(7)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(8)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(9)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}

	
	/// <summary>
	/// Advise returns a cookie of 1 or higher; passing it to Unadvise stops callbacks to that
	/// client.
	/// </summary>
	[ComVisible(true)]
	[Guid("557F8AAB-ACAA-436d-AA87-6D6F5CEA129D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IControlIFEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IControlE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IControlEvents comObject);
		void Unadvise(int cookie);
	}


	/// <summary>
	/// Callback interface for a method screen. DispIds are part of the COM contract and must not be
	/// renumbered.
	/// </summary>
	[Guid("31C532CD-0B7D-45ce-87B9-0545D818A9D5")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMethodEvents
	{
		[DispId(1)]
		void DirectControl(string strCommandXML);
		/// <summary>
		/// The two arrays are separate parameters; their pairing is set by the caller.
		/// </summary>
		[DispId(2)]
		void UpdateExpectedTrace(int nTraceNumber, double[] dArrSecData, double[] dArrPtData);
		[DispId(3)]
		void LogEntry(string strLogMessage, string strENErrorMessage);
		[DispId(4)]
		void DriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList);
		[DispId(5)]
		void RequestResponse(string strResponseXML);
		[DispId(6)]
		void Dirty();
		[DispId(7)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(8)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(9)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}


	[ComVisible(true)]
	[Guid("5FAC94E4-6960-49b5-9829-1453D361DB3B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMethodUIEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IMethodE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IMethodEvents comObject);
		void Unadvise(int cookie);
	}


	/// <summary>
	/// Callback interface carrying only driver-data load, store and unlock, with DispIds starting
	/// at 1.
	/// </summary>
	[Guid("A76F6B5F-D8EB-45d5-87A1-37652D66E854")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAutoConfigIFEvents
	{
		[DispId(1)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(2)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(3)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}

	
	[ComVisible(true)]
	[Guid("83C9DD41-F01A-4e63-8415-577EFAB76433")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAutoConfigIFEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IAutoConfigIFE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IAutoConfigIFEvents comObject);
		void Unadvise(int cookie);
	}


	/// <summary>
	/// Same members and ids as IAutoConfigIFEvents, but a distinct Guid, so the two are different
	/// COM interfaces and cannot be swapped.
	/// </summary>
	[Guid("DAF11BF2-B148-4580-8D66-8CAACDAF1DE6")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAutoConfigUIEvents
	{
		[DispId(1)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(2)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(3)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}

	
	[ComVisible(true)]
	[Guid("6B5E3FF9-A81D-4658-A43C-33A8C742EB91")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAutoConfigUIEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IAutoConfigUIE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IAutoConfigUIEvents comObject);
		void Unadvise(int cookie);
	}


	/// <summary>
	/// Here the driver-data members take ids 3 to 5 because the log and request members come first;
	/// ids for the same name differ between these interfaces.
	/// </summary>
	[Guid("C9065501-F7A3-40e9-86B4-0B94942D461A")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfigIFEvents
	{
		[DispId(1)]
		void LogEntry(string strLogMessage, string strENErrorMessage);
		[DispId(2)]
		void DriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList);
		[DispId(3)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(4)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(5)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}
	
	
	[ComVisible(true)]
	[Guid("A589B614-CB19-4487-A971-C62DB3151065")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfigIFEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IConfigIFE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IConfigIFEvents comObject);
		void Unadvise(int cookie);
	}


	/// <summary>
	/// Driver-data members sit at ids 6 to 8 in this interface.
	/// </summary>
	[Guid("D3D6BC05-B0A7-4de8-B1FF-31621DAB87BB")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfigurationEvents
	{
		[DispId(1)]
		void DirectControl(string strCommandXML);
		[DispId(2)]
		void RequestResponse(string strResponseXML);
		[DispId(3)]
		void LogEntry(string strLogMessage, string strENErrorMessage);
		[DispId(4)]
		void DriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList);
		[DispId(5)]
		void Dirty();
		[DispId(6)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(7)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(8)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}
	
	
	[ComVisible(true)]
	[Guid("D5F38C30-C02E-46e8-8AC9-E450D8666BF5")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IConfigUIEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IConfigUIE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IConfigurationEvents comObject);
		void Unadvise(int cookie);
	}


	/// <summary>
	/// Callback interface that ASTrayUI dispatches to. VialAction takes the tray action as an int.
	/// </summary>
	[Guid("0B84CC93-471D-4e5e-9CCC-57FC099F9077")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IASTrayUIEvents
	{
		[DispId(1)]
		void LogEntry(string strLogMessage, string strENErrorMessage);
		[DispId(2)]
		void DriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList);
		[DispId(3)]
		void VialAction(string strVial, int Action);
		[DispId(4)]
		void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie);
		[DispId(5)]
		void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie);
		[DispId(6)]
		void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie);
	}

	
	/// <summary>
	/// Hookup that ASTrayUI implements. Cookies come from that instance and are valid only on it.
	/// </summary>
	[ComVisible(true)]
	[Guid("F9BD27CF-CC13-4c4a-ADE6-3A1D85CF27AC")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IASTrayUIEventsHookup
	{
		/// <summary>
		/// VB style IF method, Advise, Unadvise, here IASTrayE is our COM interface
		/// defined in CS.
		/// </summary>
		/// <param name="comObject">The COM object to notify</param>
		/// <returns>A cookie used to unhook (unadvise) from this control</returns>
		int Advise([MarshalAs(UnmanagedType.Interface)] IASTrayUIEvents comObject);
		void Unadvise(int cookie);
	}
}
