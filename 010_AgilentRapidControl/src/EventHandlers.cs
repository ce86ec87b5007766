namespace Agilent.RapidControl
{
	public delegate void ConnectionStateEventHandler( EDeviceConnectionStates eState );
	public delegate void DeviceNotificationEventHandler( EDeviceNotification eNotifyID, string strNotifyXML );
	public delegate void DirectControlEventHandler( string xmlData );
	public delegate void DirtyEventHandler( );
	public delegate void ErrorStateEventHandler( EDeviceErrorStates eState );
	public delegate void LogEntryEventHandler( string strLogMessage );
	public delegate void LogErrorEventHandler( ELogErrorCodes nErrorCode, string strErrorMessage );
	/// <summary>
	/// Handlers answer through bReturnValue. With several subscribers, all of them share that one
	/// variable and the last write wins.
	/// </summary>
	public delegate void QueryInformationEventHandler( int nItem, ref bool bReturnValue );
	public delegate void ReadyStateEventHandler( EDeviceReadyStates eState );
	public delegate void RequestResponseEventHandler( string xmlData );
	public delegate void RunStateEventHandler( EDeviceRunStates eState );
	/// <summary>
	/// The Unified handlers add nDeviceNum, so one driver can report for several devices through a
	/// single event.
	/// </summary>
	public delegate void UnifiedDirectControlEventHandler( int nDeviceNum, string xmlData );
	public delegate void UnifiedRequestResponseEventHandler( int nDeviceNum, string xmlData );
	public delegate void UpdateExpectedTraceEventHandler( int nTraceNumber, double[] dTime, double[] dData );
	public delegate void VialActionEventHandler(string strVial, int Action);
}
