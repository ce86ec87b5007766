/*
 * Lists the run-state values that RunStateEventHandler reports; eUnknown is zero and eRStandby
 * through eRPostrun count up from one to six.
 */
namespace Agilent.RapidControl
{
	public enum EDeviceRunStates 
	{
		eUnknown = 0,
		eRStandby,
		eRIdle,
		eRPrerun,
		eRInjecting,
		eRRun,
		eRPostrun
	}
}
