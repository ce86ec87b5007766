namespace Agilent.RapidControl.Types
{
	/// <summary>
	/// Result a host writes into a driver request. 0 means no one handled it.
	/// </summary>
	public enum EDriverRequestReturnValue
	{
		eNotHandled = 0,
		eSucceeded,
		eFailed
	}

	/// <summary>
	/// How driver data is accessed. 0 means unknown.
	/// </summary>
	public enum EDriverDataMode
	{
		eUnknown = 0,
		eRead,
		eReadWrite
	}

	/// <summary>
	/// Whether driver data is private to the driver or public.
	/// </summary>
	public enum EDriverDataScope
	{
		ePrivate = 0,
		ePublic
	}

	/// <summary>
	/// Vial status shown in the tray view. 0 means unknown.
	/// </summary>
	public enum ERCVialStatus
	{
		eUnknown = 0,
		eEmpty,
		eWaiting,
		eInProcess,
		eDone,
		eError
	}

	/// <summary>
	/// Action a user takes on a vial in the tray view. 0 means unknown.
	/// </summary>
	public enum ERCVialActions
	{
		eUnknown = 0,
		eSelect,
		eDoubleClick
	}
}
