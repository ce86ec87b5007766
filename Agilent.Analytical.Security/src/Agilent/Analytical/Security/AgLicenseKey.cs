/*
 * Wraps a 13-byte license key block held in unmanaged memory from Module1.@new, which is read and
 * written only through the Module1.LK functions. Each constructor except the copy and default ones
 * allocates the block, demands g_createPermission, then has LKCreate fill in an ID, a context
 * value, a time, a flag byte and a level byte. The context is an int, a hashed string or a random
 * number; the time is either the current time or a converted expiration. Properties expose these
 * fields and keep the flag bits in step, and their setters demand the same permission. Equality
 * and hashing go through the Key string, and GetCryptoStream wraps streams in RC2 using static key
 * and IV bytes.
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Security.Permissions;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security;
    using System.Xml.Serialization;

    [Serializable, SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    public partial class AgLicenseKey : ISerializable, IEquatable<AgLicenseKey>
    {
        /// <summary>
        /// Byte length of the unmanaged block; every allocation and the copy constructor's memcpy
        /// use this size.
        /// </summary>
        private const uint KeySize = 13;

        /// <summary>
        /// Hashes the whole array by forwarding to the (data, pos, length) overload; a null array
        /// throws NullReferenceException when Length is read.
        /// </summary>
        public static Int32 Alder32Hash(Byte[] data)
        {
            int hr = AgLicenseKey.Alder32Hash(data, 0, data.Length);
            return hr;
        }

        /// <summary>
        /// Hashes from pos to the end of the array; for example, a 10-byte array with pos 4 hashes
        /// its last 6 bytes.
        /// </summary>
        public static Int32 Alder32Hash(Byte[] data, Int32 pos)
        {
            int hr = AgLicenseKey.Alder32Hash(data, pos, data.Length - pos);
            return hr;
        }

        /// <summary>
        /// Keeps two running sums modulo 65521: s1 adds each byte and s2 adds each new s1. The
        /// result puts s2 in the upper 16 bits and s1 in the lower. For bytes {1, 2}: s1=1, s2=1,
        /// then s1=3, s2=4, giving (4 &lt;&lt; 16) | 3 = 262147. A null pointer or a zero size
        /// returns 0.
        /// </summary>
        public unsafe static Int32 Alder32Hash(void* pData, uint sz)
        {
            Byte* pb;
            Int16 s1 = 0;
            Int16 s2 = 0;

            if (pData != null)
            {
                pb = (Byte*)pData;
                // The post-decrement tests sz before reducing it, so exactly sz bytes are read.
                while (sz-- > 0)
                {
                    s1 = (Int16)((s1 + (*pb)) % 65521);
                    pb++;
                    s2 = (Int16)((s1 + s2) % 65521);
                }
            }
            int result = ((Int32)(s2 << 16) | s1);
            return result;
        }

        /// <summary>
        /// Creates a key with context and level. The level is cut to its low byte, so 300 is stored
        /// as 300 &amp; 0xff = 44. hasAlternateSemantics sets the flag that makes
        /// AgLicenseAttribute.Valid hash the assembly as name plus token.
        /// </summary>
        public unsafe AgLicenseKey(short nID, String sContext, short nLevel, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
           void* p;
           AgLicenseKeyFlags flags;
           p = (void*)Module1.@new(KeySize);
           m_pKey = (LicenseKeyBlock*)p;
           // Building or changing a key requires a caller licensed for product 1 at level exactly
           // 1; a failing check throws SecurityException.
           g_createPermission.Demand();

           if (hasAlternateSemantics)
               flags = AgLicenseKeyFlags.HasAlternateSemantics;
           else
               flags = 0;
           // Flags are combined and then cast to sbyte for LKCreate. The time argument is the
           // current time from Module1._time32(0), and HasExpiration is not set, so this key does
           // not expire.
           Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), Module1._time32(0), (sbyte)(flags | AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasLevel), (byte)(nLevel & 0xff));
        }

        public unsafe AgLicenseKey(short nID, String sContext, short nLevel)
        {
            void* p;
            p = (void*) Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), Module1._time32(0), (sbyte)(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasLevel), (byte)(nLevel & 0xff));
        }

        /// <summary>
        /// Adds an expiration: dtWhen is converted and HasExpiration is set, so
        /// AgLicenseAttribute.Valid rejects the key once the current time reaches that value.
        /// </summary>
        public unsafe AgLicenseKey(short nID, String sContext, ValueType dtWhen, short nLevel, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            int context;

            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            // The local named context holds the converted expiration time, not the context; the
            // context passed to LKCreate is the hash of sContext.
            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), context, (sbyte)(flags | AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration | AgLicenseKeyFlags.HasLevel), (byte)(nLevel & 0xff));
        }

        public unsafe AgLicenseKey(short nID, String sContext, ValueType dtWhen, short nLevel)
        {
            void* p;
            int context;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), context, (sbyte)(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration | AgLicenseKeyFlags.HasLevel), (byte)(nLevel & 0xff));
        }

        /// <summary>
        /// Without a level argument, the level byte is filled from Module1.rand() and HasLevel
        /// stays clear. The Level getter then throws, and AgLicenseAttribute.Valid rejects this key
        /// for any rule other than NONE.
        /// </summary>
        public unsafe AgLicenseKey(short nID, String sContext, ValueType dtWhen, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            int context;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*) p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), context, (sbyte)(flags | AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration), (byte)(Module1.rand() & 0xff));
        }

        public unsafe AgLicenseKey(short nID, String sContext, ValueType dtWhen)
        {
            void* p;
            int context;
            p = (void*)Module1.@new(KeySize);
	        m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), context, (sbyte)(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration), (byte)(Module1.rand() & 0xff));
        }

        /// <summary>
        /// Context only: no level and no expiration; the time slot receives the current time.
        /// </summary>
        public unsafe AgLicenseKey(short nID, String sContext, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), Module1._time32(0), (sbyte)(flags | AgLicenseKeyFlags.HasContext), (byte)(Module1.rand() & 0xff));
        }

        public unsafe AgLicenseKey(short nID, String sContext)
        {
            void* p;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            Module1.LKCreate((Byte*)m_pKey, nID, AgLicenseKey.Alder32Hash(sContext), Module1._time32(0), (sbyte)(AgLicenseKeyFlags.HasContext), (byte)(Module1.rand() & 0xff));
        }

        /// <summary>
        /// Like the string-context forms, except lContext is stored as given, not hashed; to
        /// license an assembly it must equal the value AgLicenseAttribute.AssemblyContext computes.
        /// </summary>
        public unsafe AgLicenseKey(short nID, int lContext, short nLevel, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, lContext, Module1._time32(0), (sbyte)(AgLicenseKeyFlags.HasContext | flags | AgLicenseKeyFlags.HasLevel), (byte)(nLevel & 0xff));
        }

        public unsafe AgLicenseKey(short nID, int lContext, short nLevel)
        {
            void* p;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            Module1.LKCreate((Byte*)m_pKey, nID, lContext, Module1._time32(0), (sbyte)(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasLevel), (byte)(nLevel & 0xff));
        }

        public unsafe AgLicenseKey(short nID, int lContext, ValueType dtWhen, short nLevel, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            int context;

            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, lContext, context, (sbyte)(flags | AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration | AgLicenseKeyFlags.HasLevel), (byte)(nLevel&0xff));
        }

        public unsafe	AgLicenseKey(short nID, int lContext, ValueType dtWhen, short nLevel)
        {
            void* p;
            int context;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            Module1.LKCreate((Byte*)m_pKey, nID, lContext, context, (sbyte)(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration | AgLicenseKeyFlags.HasLevel), (byte)(nLevel&0xff));
        }

        public unsafe AgLicenseKey(short nID, int lContext, System.ValueType dtWhen, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            int context;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, lContext, context, (sbyte)(flags | AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration), (byte)(Module1.rand() & 0xff));
        }

        public unsafe AgLicenseKey(short nID, int lContext, System.ValueType dtWhen)
        {
            void* p;
            int context;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            context = AgLicenseKey.TimeFromDateTime(dtWhen);
            Module1.LKCreate((Byte*)m_pKey, nID, lContext, context, (sbyte)(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasExpiration), (byte)(Module1.rand() & 0xff));
        }

        public unsafe AgLicenseKey(short nID, int lContext, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, lContext, Module1._time32(0), (sbyte)(flags | AgLicenseKeyFlags.HasContext), (byte)(Module1.rand() & 0xff));
        }

        public unsafe AgLicenseKey(short nID, int lContext)
        {
            void* p;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            Module1.LKCreate((Byte*)m_pKey, nID, lContext, Module1._time32(0), (sbyte)(AgLicenseKeyFlags.HasContext), (byte)(Module1.rand() & 0xff));
        }

        /// <summary>
        /// With no context argument, the context slot receives Module1.rand() and HasContext is not
        /// set, so AgLicenseAttribute.Valid always rejects such a key.
        /// </summary>
        public unsafe AgLicenseKey(short nID, [MarshalAs(UnmanagedType.U1)] bool hasAlternateSemantics)
        {
            void* p;
            AgLicenseKeyFlags flags;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            if (hasAlternateSemantics)
                flags = AgLicenseKeyFlags.HasAlternateSemantics;
            else
                flags = 0;
            Module1.LKCreate((Byte*)m_pKey, nID, Module1.rand(), Module1._time32(0), (sbyte)flags, (byte)(Module1.rand() & 0xff));
        }

        /// <summary>
        /// The flag byte is 0: no context, level, expiration or alternate semantics; context and
        /// level bytes come from Module1.rand().
        /// </summary>
        public unsafe AgLicenseKey(short nID)
        {
            void* p;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            g_createPermission.Demand();

            Module1.LKCreate((Byte*)m_pKey, nID, Module1.rand(), Module1._time32(0), 0, (byte)(Module1.rand() & 0xff));
        }

        /// <summary>
        /// Copies all 13 bytes of key's block into a newly allocated block, so the two keys share
        /// no memory. No permission demand is made, and a null key throws NullReferenceException.
        /// </summary>
        public unsafe	AgLicenseKey(AgLicenseKey key)
        {
            void* p;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            Module1.memcpy(m_pKey, key.m_pKey, KeySize);
        }

        /// <summary>
        /// Empty key: the block is allocated and cleared with LKClear, with no permission demand.
        /// </summary>
        public unsafe AgLicenseKey()
        {
            void* p;
            p = (void*)Module1.@new(KeySize);
            m_pKey = (LicenseKeyBlock*)p;
            Module1.LKClear((Byte*)m_pKey);
        }

	    /// <summary>
	    /// Releases the block at most once; m_pKey is set to null afterwards, so a second call does
	    /// nothing.
	    /// </summary>
	    private unsafe void FreeKey()
        {
            if (m_pKey != null)
            {
                Module1.delete(m_pKey);
                m_pKey = null;
            }
        }

        /// <summary>
        /// The text form is the Key string, the same value Equals and GetHashCode use.
        /// </summary>
        public override String ToString()
        {
            string result;
            result = Key;
            return result;
        }

        [XmlIgnore]
        public virtual unsafe short ID
        {
            get
            {
                short result;
                result = Module1.LKGetID((Byte*)m_pKey);
                return result;
            }
            
            set
            {
                // Changing the ID of an existing key needs the same permission as creating one.
                g_createPermission.Demand();
                Module1.LKSetID((Byte*)m_pKey, value);
            }
        }

        [XmlIgnore]
        public virtual unsafe int Context
        {
            get
            {
                int result;
                // The context slot is meaningful only when HasContext is set; otherwise an
                // ArgumentException with the UndefinedContext text is thrown.
                if ((Flags & AgLicenseKeyFlags.HasContext) != AgLicenseKeyFlags.HasContext)
                    throw new System.ArgumentException(RaldeDex.Properties.Resources.UndefinedContext);

                result = Module1.LKGetContext((Byte*)m_pKey);
                return result;
            }
            
            set
            {
                g_createPermission.Demand();
                Module1.LKSetContext((Byte*)m_pKey, value);
                // Writing a context also sets HasContext, so the getter and MatchesContext work
                // afterwards.
                Flags |= AgLicenseKeyFlags.HasContext;
            }
        }

        /// <summary>
        /// Compares through the Context getter, so this throws ArgumentException when HasContext is
        /// clear; AgLicenseAttribute.Valid tests that flag first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MatchesContext(int lContext)
        {
            int result;
            if (Context == lContext)
                result = 1;
            else
                result = 0;

            bool bResult = result != 0;
            return bResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MatchesContext(String strContext)
        {
            bool bResult;

            bResult = MatchesContext(AgLicenseKey.Alder32Hash(strContext));
            return bResult;
        }

        /// <summary>
        /// Write-only: the value goes through TimeFromDateTime into the time slot, and
        /// HasExpiration is then set.
        /// </summary>
        [XmlIgnore]
        public virtual unsafe System.ValueType Expiration
        {
            set
            {
                g_createPermission.Demand();
                Module1.LKSetTime((Byte*)m_pKey, AgLicenseKey.TimeFromDateTime(value));
                Flags |= AgLicenseKeyFlags.HasExpiration;
            }
        }

        [XmlIgnore]
        public virtual unsafe AgLicenseKeyFlags Flags
        {
            get
            {
                AgLicenseKeyFlags result;
                // Only the low four bits of the type byte are flags; for example, a type byte of
                // 0x3A yields flags 0x0A.
                result = (AgLicenseKeyFlags)(Module1.LKGetType((Byte*)m_pKey) & 0x0f);
                return result;
            }

            set
            {
                g_createPermission.Demand();
                // The whole type byte is replaced by the cast value.
                Module1.LKSetType((Byte*)m_pKey, (Byte)value);
            }
        }

        [XmlIgnore]
        public virtual unsafe short Level
        {
            get
            {
                short result;
                // Without HasLevel the level byte holds a random value, so reading it throws
                // ArgumentException instead.
                if ((Flags & AgLicenseKeyFlags.HasLevel) != AgLicenseKeyFlags.HasLevel)
                    throw new System.ArgumentException(RaldeDex.Properties.Resources.UndefinedLevel);

                result = Module1.LKGetLevel((Byte*)m_pKey);
                return result;
            }
            
            set
            {
                g_createPermission.Demand();
                // Only the low byte is kept; a value of 300 is stored and read back as 44.
                Module1.LKSetLevel((Byte*)m_pKey, (Byte)(value & 0xff));
                Flags |= AgLicenseKeyFlags.HasLevel;
            }
        }

        [XmlIgnore]
        public virtual bool HasAlternateSemantics
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool bResult;
                if ((Flags & AgLicenseKeyFlags.HasAlternateSemantics) == AgLicenseKeyFlags.HasAlternateSemantics)
                    bResult = true;
                else
                    bResult = false;

                return bResult;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                AgLicenseKeyFlags flag;
                if (value)
                    flag = AgLicenseKeyFlags.HasAlternateSemantics;
                else
                    flag = 0;

                // Clears only the HasAlternateSemantics bit and ORs in the new value, so the other
                // flags are kept; the write goes through the Flags setter, which demands
                // g_createPermission.
                Flags = (Flags & ~AgLicenseKeyFlags.HasAlternateSemantics) | flag ;
            }
        }


        public virtual unsafe bool Valid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            { 
                bool bResult;

                // True when LKValid returns any non-zero value.
                if (Module1.LKValid((Byte*)m_pKey) != 0)
                    bResult = true;
                else
                    bResult = false;

                return bResult;
            }
        }

        /// <summary>
        /// Wraps baseStream in a CryptoStream: Read decrypts and Write encrypts with RC2 under the
        /// static pwd and ivec. The key bytes are shared, not per instance, so data written through
        /// one AgLicenseKey can be read back through any other.
        /// </summary>
        public virtual Stream GetCryptoStream(Stream baseStream, CryptoStreamMode mode)
        {
            Stream str;
            SymmetricAlgorithm algo = null;

            algo = SymmetricAlgorithm.Create("RC2");
 
           switch (mode)
            {
                case CryptoStreamMode.Read:
                   str = new CryptoStream(baseStream, algo.CreateDecryptor(pwd, ivec), CryptoStreamMode.Read);
                    break;

                case CryptoStreamMode.Write:
                   str = new CryptoStream(baseStream, algo.CreateEncryptor(pwd, ivec), CryptoStreamMode.Write);
                    break;
                default:
                    // CryptoStreamMode has only Read and Write, so this is reached only by a cast
                    // from another integer.
                    throw new System.ArgumentException(RaldeDex.Properties.Resources.InvalidCryptoStreamMode);
            }
            return str;

        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            bool bResult;
 
            bResult = Equals(obj as AgLicenseKey);
            return bResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(AgLicenseKey other)
        {
            bool bResult;
            if (other == null)
                bResult = false;
            else
                bResult = other.Key == Key;

            return bResult;
        }

        /// <summary>
        /// Hashes the same Key string that Equals compares, so equal keys always get equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            int hr = AgLicenseKey.Alder32Hash(Key);
            return hr;           
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            if(!flag)
            {
	            FreeKey();
	        }
        }

        /// <summary>
        /// Raw pointer to the block; NonSerialized because an address from one process means
        /// nothing in another.
        /// </summary>
        [NonSerialized]
        private unsafe LicenseKeyBlock* m_pKey;
        /// <summary>
        /// RC2 key bytes for GetCryptoStream, shared by every instance.
        /// </summary>
        private static byte[] pwd ;
        /// <summary>
        /// RC2 initialization vector for GetCryptoStream, shared by every instance.
        /// </summary>
        private static byte[] ivec;
        /// <summary>
        /// Demanded by every content-building constructor and by every property setter.
        /// </summary>
        private static AgClientLicensePermission g_createPermission;

        /// <summary>
        /// Runs before any instance constructor, so g_createPermission exists before the first
        /// Demand. pwd has 16 bytes, a 128-bit RC2 key, and ivec has 8 bytes, one RC2 block.
        /// </summary>
        static AgLicenseKey()
        {
            // placeholder key bytes
            pwd = new byte[16];
            pwd[0] = (byte)0;
            pwd[1] = (byte)0;
            pwd[2] = (byte)0;
            pwd[3] = (byte)0;
            pwd[4] = (byte)0;
            pwd[5] = (byte)0;
            pwd[6] = (byte)0;
            pwd[7] = (byte)0;
            pwd[8] = (byte)0;
            pwd[9] = (byte)0;
            pwd[10] = (byte)0;
            pwd[11] = (byte)0;
            pwd[12] = (byte)0;
            pwd[13] = (byte)0;
            pwd[14] = (byte)0;
            pwd[15] = (byte)0;

            ivec = new byte[8];
            ivec[0] = (byte)0;
            ivec[1] = (byte)0;
            ivec[2] = (byte)0;
            ivec[3] = (byte)0;
            ivec[4] = (byte)0;
            ivec[5] = (byte)0;
            ivec[6] = (byte)0;
            ivec[7] = (byte)0;

            // Product 1, level 1, rule EQ: a caller passes only if the entry assembly or an
            // assembly on the stack carries a valid product-1 key with a level of exactly 1 and a
            // context matching that assembly.
            g_createPermission = new AgClientLicensePermission((short)1, (short)1, Comparator.EQ);
        }
    }
}  // namespace Agilent.Analytical.Security
