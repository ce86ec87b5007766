namespace Agilent.MassSpectrometry.MSDChem
{
    using System.Collections.Generic;

    /// <summary>
    /// List of pass-by-name parameters, mapping a name to a symbol table and a real name.
    /// </summary>
    public class CPbnList : Dictionary<string, PBN_LIST_ENTRY>
    {
        /// <summary>
        /// Looks up a pass-by-name parameter.
        /// </summary>
        /// <param name="name">Parameter name.</param>
        /// <param name="symTbl">Symbol table holding the real variable, null if none.</param>
        /// <param name="realname">Real name of the variable, null if none.</param>
        /// <returns>True if found.</returns>
        public bool Lookup(string name, out CSymbolTable symTbl, out string realname)
        {
            PBN_LIST_ENTRY entry;
            // An entry cleared by DelEntry holds null and is reported as not found.
            TryGetValue(name, out entry);
            if (entry == null)
            {
                symTbl = null;
                realname = null;
                return false;
            }

            symTbl = entry.symTbl;
            realname = entry.realname;
            return true;
        }

        /// <summary>
        /// Adds or replaces a pass-by-name parameter.
        /// </summary>
        /// <param name="name">Parameter name.</param>
        /// <param name="pSymTbl">Symbol table holding the real variable.</param>
        /// <param name="realname">Real name of the variable.</param>
        public void AddEntry(string name, CSymbolTable pSymTbl, string realname)
        {
            PBN_LIST_ENTRY entry = new PBN_LIST_ENTRY();
            entry.realname = realname;
            entry.symTbl = pSymTbl;
            this[name] = entry;
        }

        /// <summary>
        /// Clears a pass-by-name parameter.
        /// </summary>
        /// <param name="name">Parameter name.</param>
        /// <returns>True if the parameter existed.</returns>
        public bool DelEntry(string name)
        {
            if (!ContainsKey(name))
            {
                return false;
            }

            // The key is kept with a null value rather than removed, so ContainsKey stays true and
            // a second DelEntry also returns true.
            this[name] = null;
            return true;
        }
    }
}
