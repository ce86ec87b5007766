/*
 * Lists a device's error state, where zero is eUnknown, so a default value is not eNoError.
 */
namespace Agilent.RapidControl
{
	public enum EDeviceErrorStates 
	{
		eUnknown = 0,
		eError,
		eNoError
	}
}
