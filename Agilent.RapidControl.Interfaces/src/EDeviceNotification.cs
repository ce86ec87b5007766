/*
 * Lists the kinds of change a device announces; DeviceNotificationEventHandler carries one of them
 * with an XML string.
 */
namespace Agilent.RapidControl
{
	public enum EDeviceNotification 
	{
		eConfigChanged = 0,
		eMethodChanged,
		ePretreatChanged
	}
}
