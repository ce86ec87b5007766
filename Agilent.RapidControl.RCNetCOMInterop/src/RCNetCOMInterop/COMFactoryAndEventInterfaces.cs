using System;
using System.Runtime.InteropServices;  //used for interoparbility
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.RCNetCOMInterop
{    
    /// <summary>
    /// IRCClassFactory Interface
    /// </summary>
    /// <remarks>
    /// Core COM component interface. Instance of this should be created via the construction method. The create object method will
    /// return a pointer to the IRCIFBase interface from RapidControl IF, which should be queried for all future function calls.
    /// </remarks>
    [Guid("CCA0F895-BC85-48f8-9019-D046F2B2CCB9")]       //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]   //Type is needed for COM compatibility
    public interface IRCClassFactory
    {
        /// <summary>
        /// Returns false rather than throwing to a COM caller; Interface is only meaningful after
        /// this call has succeeded.
        /// </summary>
        bool CreateRCObject(string strAssemblyFile, string strClassType);
        IRCIFBase Interface { get ; }
    }

    /// <summary>
    /// IPretreatUIEvents interface is the callback interface for Pretreatment class
    /// </summary>
    [Guid("fac27f94-5448-42fa-9191-0531f4eb5768")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPretreatUIEvents
    {

        /// <summary>
        /// DispId values fix the dispatch numbers that late-bound hosts call through IDispatch, so
        /// renumbering or reordering breaks hosts already built against them; the same 1 to 7
        /// layout repeats in the other event interfaces.
        /// </summary>
        [DispId(1)]
        void DirectControl(string strCommandXML);

        [DispId(2)]
        void LogEntry
        (
            string strLogMessage,
            string strENErrorMessage
        );

        /// <summary>
        /// DriverRequestList is passed by ref so the host can fill or replace the array of requests
        /// matching the given identifiers.
        /// </summary>
        [DispId(3)]
        void DriverRequest
        (
            string[] identifiers,
            ref IRCDriverRequest[] DriverRequestList
        );


        [DispId(4)]
        void RequestResponse(string strResponseXML);

        /// <summary>
        /// Data and nCookie are passed by ref so the host can hand back the data object and a
        /// cookie; the same cookie value is passed to StoreDriverData and UnlockDriverData for that
        /// exchange.
        /// </summary>
        [DispId(5)]
        void RequestDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            ref IRCDriverData Data,
            ref int nCookie
        );

        /// <summary>
        /// Data and nCookie are passed by value here, so any change the host makes to them is not
        /// returned to the caller.
        /// </summary>
        [DispId(6)]
        void StoreDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            IRCDriverData Data,
            int nCookie
        );

        /// <summary>
        /// Takes the cookie but no data, so it closes an exchange opened by RequestDriverData
        /// without storing anything.
        /// </summary>
        [DispId(7)]
        void UnlockDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            int nCookie
        );
    }

    /// <summary>
    /// IProcessEvents interface is the callback interface for ProcessUnit class 
    /// </summary>
    [Guid("7C578E70-7D6C-442e-A378-B9778DFECBF8")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    public interface IProcessEvents 
    {

        [DispId(1)]
        void DirectControl(string strCommandXML);

        [DispId(2)]
        void LogEntry( string strLogMessage, string strENErrorMessage );

        [DispId(3)]
        void DriverRequest( string [] identifiers, ref IRCDriverRequest [] DriverRequestList );

        [DispId(4)]
        void RequestResponse( string strResponseXML );

        [DispId(5)]
        void RequestDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            ref IRCDriverData Data,
            ref int nCookie
        );

        [DispId(6)]
        void StoreDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            IRCDriverData Data,
            int nCookie
        );

        [DispId(7)]
        void UnlockDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            int nCookie
        );
    }

    /// <summary>
    /// IStatusEvents interface is the callback interface for StatusItem class 
    /// </summary>
    [Guid("205FA5F4-3A05-4142-9C6D-2F2358B01CBD")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    public interface IStatusEvents
    {

        [DispId(1)]
        void DirectControl(string strCommandXML);

        [DispId(2)]
        void LogEntry(string strLogMessage, string strENErrorMessage);

        [DispId(3)]
        void DriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList);


        [DispId(4)]
        void RequestResponse(string strResponseXML);

        [DispId(5)]
        void RequestDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            ref IRCDriverData Data,
            ref int nCookie
        );

        [DispId(6)]
        void StoreDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            IRCDriverData Data,
            int nCookie
        );

        [DispId(7)]
        void UnlockDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            int nCookie
        );
    }

    /// <summary>
    /// IUnifiedStatusEvents interface is the callback interface for UnifiedStatusItem class 
    /// </summary>
    [Guid("679C4FF7-C0C8-4c8c-A4C8-D810512F8DA7")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    public interface IUnifiedStatusEvents 
    {

        /// <summary>
        /// Unlike IStatusEvents, this carries eNotifyID ahead of the command XML, so the method
        /// name and signature differ at the same DispId.
        /// </summary>
        [DispId(1)]
        void UnifiedDirectControl(int eNotifyID, string strCommandXML);

        [DispId(2)]
        void LogEntry(string strLogMessage, string strENErrorMessage);

        [DispId(3)]
        void DriverRequest( string [] identifiers, ref IRCDriverRequest [] DriverRequestList );


        /// <summary>
        /// eNotifyID accompanies the response XML, matching the id passed to UnifiedDirectControl.
        /// </summary>
        [DispId(4)]
        void UnifiedRequestResponse(int eNotifyID, string strResponseXML);

        [DispId(5)]
        void RequestDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            ref IRCDriverData Data,
            ref int nCookie
        );

        [DispId(6)]
        void StoreDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            IRCDriverData Data,
            int nCookie
        );

        [DispId(7)]
        void UnlockDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            int nCookie
        );
    }

   /// <summary>
   /// IRCCOMCreation Interface
   /// </summary>
   /// <remarks>
   /// Core COM component interface. Instance of this should be created via the construction method. The create object method will
   /// return a pointer to the IRCIFBase interface from RapidControl IF, which should be queried for all future function calls.
   /// </remarks>
    [Guid("771867DE-D3E5-42f1-807D-3C9AAEA8B589")]       //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]   //Type is needed for COM compatibility
    public interface IRCCOMCreation
    {
        /// <summary>
        /// The result comes back through the ref bRetVal argument rather than the return value, so
        /// hosts must read the flag to learn whether the control was created under hParentWnd.
        /// </summary>
        void InitControl(IntPtr hParentWnd, ref bool bRetVal);
        /// <summary>
        /// The handle comes back through the ref argument, letting the host embed or resize the
        /// control's window.
        /// </summary>
        void GetControlHWND(ref IntPtr hWnd);
        /// <summary>
        /// Pairs with InitControl and releases the control created there.
        /// </summary>
        void DestroyControl();
    }
    /// <summary>
    /// IPretreatUIEventsHookup interface is the callback interface for Pretreatment class
    /// </summary>
    [Guid("E8C73257-2493-468b-9447-69FA4AF47DBF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IPretreatUIEventsHookup
    {
        /// <summary>
        /// MarshalAs Interface makes the host's sink arrive as an interface pointer; the returned
        /// int is the cookie to pass to Unadvise for the same sink.
        /// </summary>
        int Advise([MarshalAs(UnmanagedType.Interface)] IPretreatUIEvents comObject);
        /// <summary>
        /// The cookie must be one returned by Advise on this hookup.
        /// </summary>
        void Unadvise(int cookie);
    }
    /// <summary>
    /// IProcessIFEventsHookup interface is the callback hook up interface for ProcessUnit class
    /// </summary>
    [Guid("1F3A1AD7-66D2-4db5-BD85-D8D581A071A7")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    [ComVisible(true)]
    public interface IProcessIFEventsHookup 
    {
        int Advise([MarshalAs(UnmanagedType.Interface)] IProcessEvents comObject);
        void Unadvise(int cookie);
    }

    /// <summary>
    /// IStatusUIEventsHookup interface is the callback hook up interface for StatusItem class 
    /// </summary>
    [Guid("6DB6A4C3-B852-4dc9-8DA2-E0F9362C5056")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    [ComVisible(true)]
    public interface IStatusUIEventsHookup
    {
        int Advise([MarshalAs(UnmanagedType.Interface)] IStatusEvents comObject);
        void Unadvise(int cookie);
    }

    /// <summary>
    /// IUnifiedStatusUIEventsHookup interface is the callback hook up interface for UnifiedStatusItem class 
    /// </summary>
    [Guid("1CE77F8F-6C3E-4f0d-B0F9-3EC257B8CC4A")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    [ComVisible(true)]
    public interface IUnifiedStatusUIEventsHookup
    {
        int Advise([MarshalAs(UnmanagedType.Interface)] IUnifiedStatusEvents comObject);
        void Unadvise(int cookie);
    }

    /// <summary>
    /// IUnifiedControlEvents interface is the callback interface for UnifiedControl class 
    /// </summary>
    [Guid("9C8939FA-C46E-4d50-A055-C7832034C86C")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    public interface IUnifiedControlEvents 
    {
        /// <summary>
        /// Device callbacks carry nDeviceNum first so one sink can serve several devices; the
        /// message comes in two strings, strErrorMessage and strENErrorMessage.
        /// </summary>
        [DispId(1)]
        void LogError(int nDeviceNum, int nErrorCode, string strErrorMessage, string strENErrorMessage);

        /// <summary>
        /// eState is typed as int rather than an enum so that it crosses COM as a plain integer.
        /// </summary>
        [DispId(2)]
        void SetDeviceReadyState(int nDeviceNum, int eState);

        [DispId(3)]
        void SetDeviceErrorState(int nDeviceNum, int eState);

        [DispId(4)]
        void SetDeviceConnectionState(int nDeviceNum, int eState);

        [DispId(5)]
        void SetDeviceRunState(int nDeviceNum, int eState);

        [DispId(6)]
        void DeviceNotification(int nDeviceNum, int eNotifyID, string strNotifyXML);

        /// <summary>
        /// Driver data callbacks sit at DispIds 7 to 9 here instead of 5 to 7 as in the other event
        /// interfaces, so the numbers are not interchangeable between sinks.
        /// </summary>
        [DispId(7)]
        void RequestDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            ref IRCDriverData Data,
            ref int nCookie
        );

        [DispId(8)]
        void StoreDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            IRCDriverData Data,
            int nCookie
        );

        [DispId(9)]
        void UnlockDriverData
        (
            string strID,
            IRCDriverDataOptions Options,
            int nCookie
        );

    }

    /// <summary>
    /// IUnifiedControlIFEventsHookup interface is the callback hook up interface for UnifiedControl 
    /// </summary>
    [Guid("626A6BE1-B1E0-4870-8FAE-CEFA15250194")]  //GUID is needed for COM interface
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]  //Type is needed for COM compatibility
    [ComVisible(true)]
    public interface IUnifiedControlIFEventsHookup 
    {
        /// <summary>
        /// Returns the cookie that identifies this sink in a later Unadvise call.
        /// </summary>
        int Advise([MarshalAs(UnmanagedType.Interface)] IUnifiedControlEvents comObject);
        void Unadvise(int cookie);
    }
}
