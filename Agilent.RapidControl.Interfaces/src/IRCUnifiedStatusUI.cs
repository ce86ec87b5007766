/*
 * Defines the status display for several devices in one view. Per-device calls carry an int device
 * number, and control events use the Unified handlers so each request names its device.
 */
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl
{
	public interface IRCUnifiedStatusUIBase
	{
		event QueryInformationEventHandler			QueryInformation;
		event LogEntryEventHandler					LogEntry;

		bool SetConfigSettings(int nDeviceNum, string xmlConfigSettings);
		void SetUnifiedStatusInfo(int nDeviceNum, string xmlInfo);
		bool SetDeviceStatus(int nDeviceNum, string xmlStatus);
		/// <summary>
		/// This is the only call here without a device number; it takes the vial as text and the
		/// volume as a double.
		/// </summary>
		void SetCurrentRunInfo(string strVialNumber, double dVolume);
		void ShowHelp();
	}

	public interface IRCUnifiedStatusUIControl : IRCUnifiedStatusUIBase
	{
		event UnifiedDirectControlEventHandler		DirectControl;
		event UnifiedRequestResponseEventHandler	RequestResponse;

		void ReturnedRequestResponse(int nDeviceNum, string xmlResponse);
	}
}
