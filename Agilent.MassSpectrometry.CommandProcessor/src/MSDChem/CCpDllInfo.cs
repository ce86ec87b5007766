/*
 * Holds a loaded assembly and a CCpClient together as two public, mutable fields.
 */
using System.Reflection;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class CCpDllInfo
    {
        public Assembly m_hLibrary;
        public CCpClient m_pSrvPasskey;
    }
}
