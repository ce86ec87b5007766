/*
 * Defines a UI for automatic configuration. It returns the gathered settings and connection info
 * as XML out strings with bool results. The BootP variant also returns Ethernet and IP address
 * text.
 */
namespace Agilent.RapidControl
{
	public interface IRCAutoConfigUIBase
	{
		bool GetAutoConfigInfo(out string xmlConfigSettings);
		bool ValidateAutoConfigInfo();
		bool GetConnectionInfo(out string xmlConnectionInfo);
		void ShowHelp();
	}


	public interface IRCAutoConfigUIBootP : IRCAutoConfigUIBase
	{
		bool GetBootPInfo(out string strEthernetAddress, out string strIPAddress, 
													out string lAdditionalWaitTime );
	}
}
