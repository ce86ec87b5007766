using System.Collections.Generic;

namespace Agilent.MassSpectrometry.MSDChem
{
    /// <summary>
    /// This is a CP_CMDENTRY object.
    /// </summary>
    public class CP_CMDENTRY
    {
        public string name;                      /* name */
        public CP_OLDCOMMANDHANDLER parseYourOwn;       /* not used (formerly used to process command variable parameters) */
        public ushort steeringParamNo;            /* (for future use) list position of command steering param (first param is 0) */
        
        public string defSteeringParam;            /* (for future use) Default string for steering param */

        /// <summary>
        /// New entries default to overloadable. hOverLoadCmdData is not created here and starts
        /// null.
        /// </summary>
        public CPCommandStyle commandStyle = CPCommandStyle.CP_OVERLOADABLE;
        public List<CP_OVERL_CMD_INSTANCE> hOverLoadCmdData; /* A struct of type CP_OVER_LOAD_CMD_INSTANCE */
    }
}
