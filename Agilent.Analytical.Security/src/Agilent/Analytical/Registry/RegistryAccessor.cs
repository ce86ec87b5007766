/*
 * Reads and writes string values under a registry subkey of a base hive chosen by an integer hive
 * code, and releases a native accessor pointer when disposed. Reads fall back to a caller default
 * when the subkey or value is missing. Writes create the subkey if needed. LocalMachine supplies a
 * hive code to pass as hKeyBase.
 */
using System;
using Microsoft.Win32;
using System.Runtime.Remoting.Messaging;

namespace Agilent.Analytical.Registry
{
    public unsafe class RegistryAccessor : IDisposable
    {
        _RegistryAccessor* praAccessor; // Native registry accessor
        
        public unsafe string GetProfileString(String sSection, String sKey, String dflt, int hKeyBase)
        {
            // hKeyBase is cast straight to RegistryHive, so it must hold one of that enum's
            // values, such as the one LocalMachine returns.
            using (RegistryKey hive = RegistryKey.OpenBaseKey((RegistryHive)hKeyBase, RegistryView.Default))
            using (RegistryKey key = hive.OpenSubKey(sSection))
            {
                // OpenSubKey returns null for an absent subkey, so the default is returned.
                object v = (key == null) ? null : key.GetValue(sKey);
                // Values that are not strings come back through ToString, so a DWORD of 5 is
                // returned as "5".
                String s = (v == null) ? dflt : v.ToString();
                return s;
            }
        }

        public unsafe void WriteProfileString(String sSection, String sKey, String sVal, int hKeyBase)
        {
            using (RegistryKey hive = RegistryKey.OpenBaseKey((RegistryHive)hKeyBase, RegistryView.Default))
            using (RegistryKey key = hive.CreateSubKey(sSection))
                key.SetValue(sKey, sVal);
        }

        public static int LocalMachine() 
        { int i = (int)RegistryHive.LocalMachine; return i; }

#region " IDisposable Support "
        private unsafe void ReleaseAccessor()
        {
            _RegistryAccessor* p; 
            p = this.praAccessor; 
            // The native release runs only when a pointer is held.
            if(p != null) Module1.mq(p, 1u); 
        }
        protected virtual void Dispose(bool vDisposing)
        {
            if (vDisposing)
                ReleaseAccessor();
        } 
 
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }                                  
#endregion  
    }
}
