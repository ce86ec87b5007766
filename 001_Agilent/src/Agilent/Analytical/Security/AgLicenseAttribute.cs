namespace Agilent.Analytical.Security
{
    using System;
    using System.Reflection;
    using System.Text;
 
    using System.Security.Permissions;
    using System.Security.Cryptography;
    using System.Runtime.InteropServices;

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
   public sealed class AgLicenseAttribute : Attribute
    {
        private readonly AgLicenseKey m_LicenseKey;

        public static int AssemblyContext(Assembly a, [MarshalAs(UnmanagedType.U1)] bool alternateSemantics)
        {
            StringBuilder std;
            byte[] adata;
            String def = null;
            int ads;
            AssemblyName aname = null;

            adata = null;
            std = null;
            String version = null;
            def = null;

            if (alternateSemantics)
            {
                aname = a.GetName();
                adata = aname.GetPublicKeyToken();
                if (adata != null)
                {
                    std = new StringBuilder(adata.Length * 2);
                    version = "{0:x2}";
                    
                    std.Append(aname.Name);
                    std.Append(" ");

                    for (ads = 0; ads < adata.Length; ++ads)
                        std.Append(String.Format(version, adata[ads]));
                    def = std.ToString();
                }
                else
                    def = aname.Name;
            }
            else
                def = a.FullName;

            int hr = AgLicenseKey.Alder32Hash(def);
            return hr;
        }

        public AgLicenseAttribute(String strKey) 
        {
            m_LicenseKey = new AgLicenseKey(strKey);
        }

        public sealed override String ToString()
        {
            String result;
            result = m_LicenseKey.ToString();
            return result;
        }
    }
}
