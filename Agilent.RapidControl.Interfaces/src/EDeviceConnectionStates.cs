/*
 * Lists the connection states a device can report, where eNotInitialized is zero and so is the
 * default value.
 */
namespace Agilent.RapidControl
{
	public enum EDeviceConnectionStates 
	{
		eNotInitialized = 0,	
		eOnline,
		eOffline,
	    eMonitor
	}
}
