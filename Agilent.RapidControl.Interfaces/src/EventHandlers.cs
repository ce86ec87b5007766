/*
 * Declares the delegate types behind the events in these interfaces. Each handler receives a state
 * enum, XML or message text, or trace arrays. Most Unified variants put an int device number first
 * and then take the same arguments as the matching single-device handler, so one subscriber can
 * serve several devices.
 */
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.Types
{
	public delegate void ConnectionStateEventHandler( EDeviceConnectionStates eState );
	public delegate void DeviceNotificationEventHandler( EDeviceNotification eNotifyID, string strNotifyXML );
	public delegate void DirectControlEventHandler( string xmlData );
	public delegate void DirtyEventHandler( );
	public delegate void ErrorStateEventHandler( EDeviceErrorStates eState );
	public delegate void LogEntryEventHandler( string strLogMessage, string strENErrorMessage );
	public delegate void LogErrorEventHandler( ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage );
	/// <summary>
	/// The answer returns through ref bReturnValue. The raiser sets a starting value, and each
	/// handler may overwrite it, so with several subscribers the raiser sees the last handler's
	/// value.
	/// </summary>
	public delegate void QueryInformationEventHandler( int nItem, ref bool bReturnValue );
	public delegate void ReadyStateEventHandler( EDeviceReadyStates eState );
	public delegate void RequestResponseEventHandler( string xmlData );
	public delegate void RunStateEventHandler( EDeviceRunStates eState );
	public delegate void UnifiedDirectControlEventHandler( int nDeviceNum, string xmlData );
	public delegate void UnifiedRequestResponseEventHandler( int nDeviceNum, string xmlData );
	/// <summary>
	/// Hands over a trace by its number, together with a time array and a data array.
	/// </summary>
	public delegate void UpdateExpectedTraceEventHandler( int nTraceNumber, double[] dTime, double[] dData );
	/// <summary>
	/// ERCVialActions comes from the DataInterfaces namespace imported above.
	/// </summary>
	public delegate void VialActionEventHandler(string strVial, ERCVialActions Action);
	/// <summary>
	/// Handlers answer by filling or replacing the ref list; with several subscribers the last
	/// write wins.
	/// </summary>
	public delegate void DriverRequestEventHandler( string[] identifiers, ref IRCDriverRequest[] driverRequestList );
	/// <summary>
	/// Unlike the other Unified handlers, this one and UnifiedDriverRequestEventHandler take no
	/// device number; their signatures match LogEntryEventHandler and DriverRequestEventHandler.
	/// </summary>
	public delegate void UnifiedLogEntryEventHandler( string strLogMessage, string strENErrorMessage );
	public delegate void UnifiedDriverRequestEventHandler( string[] identifiers, ref IRCDriverRequest[] driverRequestList );
	/// <summary>
	/// nDeviceNum comes first, followed by the same arguments as LogErrorEventHandler.
	/// </summary>
	public delegate void UnifiedLogErrorEventHandler( int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage );
	public delegate void UnifiedDeviceNotificationEventHandler( int nDeviceNum, EDeviceNotification eNotifyID, string strNotifyXML );
	public delegate void UnifiedReadyStateEventHandler( int nDeviceNum, EDeviceReadyStates eState );
	public delegate void UnifiedErrorStateEventHandler( int nDeviceNum, EDeviceErrorStates eState );
	public delegate void UnifiedConnectionStateEventHandler( int nDeviceNum, EDeviceConnectionStates eState );
	public delegate void UnifiedRunStateEventHandler( int nDeviceNum, EDeviceRunStates eState );
}
