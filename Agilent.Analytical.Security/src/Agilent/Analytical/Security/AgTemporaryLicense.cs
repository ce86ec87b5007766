/*
 * Keeps license keys in one set stored in the logical call context, so code later in the same
 * logical call chain can read them through Keys. Each instance holds one key. Setting Key removes
 * the previously held key from the set and adds the new one only if it is valid. Disposing sets
 * Key to null, which withdraws the key.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Runtime.Remoting.Messaging;
using Agilent.Analytical.Security;

namespace Agilent.Analytical.Security
{
    public class AgTemporaryLicense : IDisposable
    {
        /// <summary>
        /// Every instance shares the set stored under this slot name.
        /// </summary>
        private const string AmbientKeysSlot = "82165937-F702-4cb9-965A-25E9E1EF4DF4";

        private AgLicenseKey m_key;

        public static IEnumerable<AgLicenseKey> Keys 
        { 
            get 
            { 
                AgLicenseKeys keys = (AgLicenseKeys)CallContext.LogicalGetData(AmbientKeysSlot);
                // Returns null, not an empty list, until a valid key has been set in this context.
                return (keys == null) ? null : keys.AsReadOnly();
            } 
        }
        public AgLicenseKey Key 
        {
            get { return m_key; } 
            set 
            {
                // Get the current ambient license keys
                AgLicenseKeys keys = null;
                // If this temporary license is replacing a valid license key, then remove it from
                // the ambient set
                if(m_key != null)
                {
                    keys = (AgLicenseKeys)CallContext.LogicalGetData(AmbientKeysSlot);
                    // The set holds each key once, so two instances holding the same key share one
                    // entry, and releasing either one removes it for both.
                    if ((keys != null) && (keys.Contains(m_key)))
                        keys.Remove(m_key);
                }
                // Set the key
                m_key = value;
                // If the license key is valid, then add it to the ambient set
                if ((m_key != null) && (m_key.Valid))
                {
                    keys = (AgLicenseKeys)CallContext.LogicalGetData(AmbientKeysSlot);
                    if (keys == null)
                    {
                        keys = new AgLicenseKeys();
                        // The set is created on the first valid key and stored so that later
                        // setters and Keys find it.
                        CallContext.LogicalSetData(AmbientKeysSlot, keys);
                    }
                    if (!keys.Contains(m_key))
                        keys.Add(m_key);
                }
            }
        }
 
        private void ReleaseKey()
        {
            Key = null; 
        }
        public AgTemporaryLicense()
        {
            Key = null;
        }
        public AgTemporaryLicense(AgLicenseKey key)
        {
            Key = key;
        }
        public AgTemporaryLicense(String key)
        {
            // Whether this parsed key is valid decides if it joins the set.
            Key = new AgLicenseKey(key);
        }        
       
#region  " IDisposable Support "
        protected virtual void Dispose(bool vDisposing)
        {
            if (vDisposing)
                ReleaseKey();
        } 
 
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }                                  
#endregion
    }
}
