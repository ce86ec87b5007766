/*
 * Marks an assembly with a license key string and decides whether that key licenses the assembly
 * for a given product and level. The key is parsed once into an AgLicenseKey. Valid checks the
 * key's validity and product ID, then the level rule, then whether the key's context equals
 * AssemblyContext's hash of the assembly's identity, and finally expiration.
 * AgClientLicensePermission.IsLicensedAssembly calls Valid for each such attribute on an assembly.
 */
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
        /// <summary>
        /// The parsed key; readonly, so every Valid call on this attribute sees the same key.
        /// </summary>
        private readonly AgLicenseKey m_LicenseKey;

        /// <summary>
        /// Hashes an assembly's identity. Normally this is the full display name; with
        /// alternateSemantics it is the simple name, a space and the public key token as lowercase
        /// two-digit hex, so version and culture do not affect the hash.
        /// </summary>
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

            // Example: simple name Foo with token bytes 0x01, 0xAB gives "Foo 01ab"; an empty
            // token gives "Foo " with the trailing space, and a null token gives just "Foo".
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

            // This is the same string hash the string-context AgLicenseKey constructors use, so a
            // key built from exactly this string matches the assembly.
            int hr = AgLicenseKey.Alder32Hash(def);
            return hr;
        }

        public AgLicenseAttribute(String strKey) 
        {
            m_LicenseKey = new AgLicenseKey(strKey);
        }

        /// <summary>
        /// True only when the key is valid, is for the product, has a level that meets the rule,
        /// matches the assembly's context and has not expired.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Valid(short nProduct, short nLevel, Comparator rule, Assembly a)
        {
            AgLicenseKeyFlags flags;
            short level;
            bool bLevel;

            // An invalid key block or a different product ID fails before any other check.
            if (!m_LicenseKey.Valid || m_LicenseKey.ID != nProduct)
                return false;

            flags = m_LicenseKey.Flags;
            // Rule NONE skips the level check entirely, so keys created without a level can still
            // pass.
            if (rule != Comparator.NONE)
            {
                if ((flags & AgLicenseKeyFlags.HasLevel) != AgLicenseKeyFlags.HasLevel)
                    return false;
                level = m_LicenseKey.Level;
                // The key's level is the left operand: with rule GE, key level 3 and nLevel 2 the
                // test is 3 >= 2 and passes, while LE with the same numbers fails. Any other rule
                // value fails.
                switch (rule)
                {
                    case Comparator.EQ: bLevel = level == nLevel; break;
                    case Comparator.GT: bLevel = level > nLevel; break;
                    case Comparator.LT: bLevel = level < nLevel; break;
                    case Comparator.NE: bLevel = level != nLevel; break;
                    case Comparator.LE: bLevel = level <= nLevel; break;
                    case Comparator.GE: bLevel = level >= nLevel; break;
                    default: bLevel = false; break;
                }
                if (!bLevel)
                    return false;
            }

            // A key must carry a context. The flag is tested first, so the Context getter cannot
            // throw here, and the assembly hash is computed in the form chosen by the key's
            // alternate-semantics flag.
            if ((flags & AgLicenseKeyFlags.HasContext) != AgLicenseKeyFlags.HasContext
                || !m_LicenseKey.MatchesContext(AssemblyContext(a, m_LicenseKey.HasAlternateSemantics)))
                return false;

            // Expiration is optional; when it is set, the key fails once the current time from
            // Module1._time32(0) reaches ExpirationTime.
            if ((flags & AgLicenseKeyFlags.HasExpiration) == AgLicenseKeyFlags.HasExpiration
                && m_LicenseKey.ExpirationTime <= Module1._time32(0))
                return false;

            return true;
        }

        public sealed override String ToString()
        {
            String result;
            result = m_LicenseKey.ToString();
            return result;
        }
    }
}
