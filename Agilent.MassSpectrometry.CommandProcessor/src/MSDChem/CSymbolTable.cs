using System;
using System.Collections.Generic;

namespace Agilent.MassSpectrometry.MSDChem
{
    /// <summary>
    /// Class for storing key, value pairs in a command processor symbol table for scoping.
    /// Provides ClientDelete and ClientReplace methods that are used the tagging algorithm
    /// for managing macros.
    /// </summary>
    public class CSymbolTable : Dictionary<string,OBJ_BASECLASS>
    {
         /// <summary>
         /// When true, every add and delete is reported to the command processor's variable
         /// monitors.
         /// </summary>
         protected Boolean m_fGlobal;              /* for clearing value when deleting */
         protected CommandProcessor m_pCP;
         protected Boolean m_bOverrideDelete;

         ///////////////////////////////////////////////////////////////////////
         //	Constructor
         public CSymbolTable(CommandProcessor pCP, Boolean fGlobal): base(StringComparer.OrdinalIgnoreCase)
         {
             m_fGlobal = fGlobal;
             m_pCP = pCP;
             m_bOverrideDelete = false;
         }

         /////////////////////////////////////////////////////////////////////////
         //	Add entry to symbol table, replacing any existing entry.
         //
         // Arguments -	key - lookup key
         //				value - value to store
                   /////////////////////////////////////////////////////////////////////////
         public virtual void AddEntry(string name, OBJ_BASECLASS value)
         {
             // Overwrites the caller's object: its tag is cleared before it is stored.
             value.tagValue = 0;
             
             // Remove followed by Add replaces any existing value under a name that differs only
             // in case.
             if (ContainsKey(name))
             {
                 Remove(name);
            }
            Add(name, value);
            
            // Monitors are told only after the new value is in place.
            if (m_fGlobal)
            {
                m_pCP.NotifyVarMonitors(name, value);
            }
        }

         /////////////////////////////////////////////////////////////////////////
         //	Delete entry in symbol table.
         //
         // Arguments -	key - lookup key
         // Return -		Boolean - TRUE iff successful
           /////////////////////////////////////////////////////////////////////////
         public virtual Boolean DelEntry( string name)
         {
             Boolean result = ContainsKey(name);
             
             if (result == true)
             {
                 Remove(name);

                if (m_fGlobal)
                {
                    // A null value tells monitors that the variable is gone.
                    m_pCP.NotifyVarMonitors(name, null);
                }
             }
 
             return( result);
         }

         /////////////////////////////////////////////////////////////////////////
         //	Look up a symbol in symbol table.
         //
         // Arguments -	key - lookup key
         //				value - found value, null if none
         // Return -		Boolean - TRUE iff found
            /////////////////////////////////////////////////////////////////////////
         public virtual Boolean Lookup( string name, out OBJ_BASECLASS value)
         {
            return (TryGetValue(name, out value));
        }

         /////////////////////////////////////////////////////////////////////////
         //  Swap CP objects in the symbol tables
         //		Used by variable monitors
         //
         // INPUTS:	key1 - key to 1st CP object
         //			symTable2 - ptr to symbol table containing object2
         //			key2 - key to 2nd CP object
         //
         // RETURNS:	void
         /////////////////////////////////////////////////////////////////////////
         public virtual void Swap(string key1, CSymbolTable symTable2, string key2)
         {
             OBJ_BASECLASS pCP1 = null;
             OBJ_BASECLASS pCP2 = null;

            // get the objects for each symbol entry
            if (ContainsKey(key1))
            {
                Lookup(key1,out pCP1);
                Remove(key1);
            }
            
            if (symTable2.ContainsKey(key2))
            {
                symTable2.Lookup(key2,out pCP2);
                symTable2.Remove(key2);
            }

            // do the swap
            if (pCP1 != null)
            {
                symTable2[key2] = pCP1;
            }

            if (pCP2 != null)
            {
                this[key1] = pCP2;
            }
        }

        /// <summary>
        /// Linear scan by reference. If the same object is stored under several names, the last one
        /// enumerated wins; if none matches, name stays null. The length argument is unused.
        /// </summary>
        public virtual void GetObjectName(OBJ_BASECLASS pCPObj, out string name, int length)
        {
            System.Collections.IDictionaryEnumerator pos = GetEnumerator();
            name = null;
            while (pos.MoveNext())
            {
                    if ( object.ReferenceEquals(pos.Value, pCPObj) )
                    {
                        name = pos.Key.ToString();
                    }
            }
    }

    protected virtual void ClientDelete(string symbol, ushort dummy)
    {
    }

    protected virtual void ClientReplace( OBJ_BASECLASS oldVal, OBJ_BASECLASS newVal, ushort width)
    {
    }

    /// <summary>
    /// Both delegates are nested types and are unused in this class.
    /// </summary>
    public delegate short Compare(string key, string test);

    public delegate OBJ_BASECLASS Evaluate( string key);
    }
}
