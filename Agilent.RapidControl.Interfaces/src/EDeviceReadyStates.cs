/*
 * Lists a device's readiness, where zero is eUnknown, so a default value is neither ready nor not
 * ready.
 */
namespace Agilent.RapidControl
{
	public enum EDeviceReadyStates 
	{
		eUnknown = 0,
		eReady,
		eNotReady
	}
}
