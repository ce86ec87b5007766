namespace Agilent.RapidControl
{
	/// <summary>
	/// Marker every driver object and bridge class carries, so the host can hand them around under
	/// one type.
	/// </summary>
	public interface IRCIFBase
	{
	}
}
