using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	public interface IRCTrayUIBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;
		/// <summary>
		/// VialAction reports the vial as a string along with an ERCVialActions action.
		/// </summary>
		event VialActionEventHandler				VialAction;

		bool SetConfigSettings(string xmlConfigSettings);
	    bool SetVialColor(string xmlVialInfo);
	    bool SetVialStatus(string xmlVialInfo);
	    bool SetVialBlinking(string xmlVialInfo);
		void ShowHelp();
	}
}
