namespace Agilent.RapidControl
{
	/// <summary>
	/// eNotCompared = 0 is the default, so an unset result never reads as eMatch.
	/// </summary>
	public enum ESampleIdentifierCompareStates
	{
		eNotCompared = 0,		// The autosampler is unable to compare
		eMatch,					// The sample identifier of the method matches what is in the autosampler vial map
		eMismatch				// The sample identifier of the method does not match what is in the autosampler vial map
	}
}
