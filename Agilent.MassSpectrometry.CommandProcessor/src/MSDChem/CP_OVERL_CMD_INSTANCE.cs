/*
 * Holds one overload of a command: its handler, client passkey and argument types.
 */
namespace Agilent.MassSpectrometry.MSDChem
{
    public class CP_OVERL_CMD_INSTANCE
    {
        public CP_COMMANDHANDLER subroutineAddr;
        public CCpClient pSrvPasskey;
        public System.Type[] argList;
    }
}
