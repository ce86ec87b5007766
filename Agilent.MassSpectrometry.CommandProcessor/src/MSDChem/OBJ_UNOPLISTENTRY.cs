/*
 * One unary operator overload: its operand type, its handler, and the registering client's
 * passkey.
 */
using Agilent.MassSpectrometry.MSDChem;
using System;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class OBJ_UNOPLISTENTRY
    {
        public System.Type operandType;
        public CP_UNOPHANDLER unOp;
        public CCpClient pSrvPasskey;
    }
}
