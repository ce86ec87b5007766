namespace Agilent.MassSpectrometry.MSDChem
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Servant class of CommandProcessor used to track macros.
    /// </summary>
    public class CMacroTagCpList : Dictionary<string, CP_MACRO>
    {
        public CommandProcessor m_pCP;
        protected ushort m_usTagOffset;
        protected ushort m_usNumPendingTags;

        //////////////////////////////////////////////////////////////////////////
        //	Constructor
        /// <summary>
        /// Initializes a new instance of the CMacroTagCpList class.
        /// </summary>
        public CMacroTagCpList():base(StringComparer.OrdinalIgnoreCase)
        {
        }

        //////////////////////////////////////////////////////////////////////////
        //	ClientDelete is called by the management system when an object is to be
        //	forcibly removed from the table
        protected void ClientDelete(string p, ushort dummy)
        {
        }

        /////////////////////////////////////////////////////////////////////////
        //	ClientReplace is called by the management system when an object is
        //	going to relocate
        protected void ClientReplace(string elem, string key, ushort width)
        {
        }

        public void Tag()
        {
        }

        public void Purge()
        {
        }
    }
}
