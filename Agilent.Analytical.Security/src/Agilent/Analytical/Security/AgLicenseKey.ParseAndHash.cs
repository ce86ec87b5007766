/*
 * Converts a licence key between its unmanaged key block and a hexadecimal string of two digits
 * per byte, and adds time and hash helpers. Both constructors allocate the block through
 * Module1.@new and then fill it with Parse. Serialization stores only the hex text under "Key",
 * which Key rebuilds from the block byte by byte and the deserializing constructor parses again.
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Text;

    public partial class AgLicenseKey
    {
        private static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>Parses the text form of a key (the 13 key bytes as hexadecimal digits).</summary>
        public unsafe AgLicenseKey(String strKey)
        {
            // The block comes from AllocHGlobal and is not initialised here; Parse writes every
            // byte or throws.
            m_pKey = (LicenseKeyBlock*)Module1.@new(KeySize);
            Parse(strKey);
        }

        /// <summary>
        /// Deserialization path: reads the text that GetObjectData wrote and runs it through the
        /// same checks as the public constructor.
        /// </summary>
        protected unsafe AgLicenseKey(SerializationInfo info, StreamingContext context)
        {
            m_pKey = (LicenseKeyBlock*)Module1.@new(KeySize);
            Parse(info.GetString("Key"));
        }

        ~AgLicenseKey()
        {
            Dispose(false);
        }

        /// <summary>The text form of the key: its 13 bytes as hexadecimal digits.</summary>
        public virtual unsafe String Key
        {
            get
            {
                Byte* pb = (Byte*)m_pKey;
                // "X2" gives two upper-case, zero-padded digits per byte, e.g. 0x0A becomes "0A",
                // so the text always has the exact length that Parse requires.
                StringBuilder sb = new StringBuilder((int)KeySize * 2);
                for (int i = 0; i < KeySize; ++i)
                    sb.Append(pb[i].ToString("X2", CultureInfo.InvariantCulture));
                return sb.ToString();
            }
        }

        private unsafe void Parse(String strKey)
        {
            Byte* pb = (Byte*)m_pKey;
            Module1.LKClear(pb);
            // A null, short or over-long string is rejected here, before any pair is read.
            if (strKey == null || strKey.Length != KeySize * 2)
                throw new InvalidLicenseKeyException(String.Format(CultureInfo.InvariantCulture, RaldeDex.Properties.Resources.InvalidLicenseKey_s, strKey));
            for (int i = 0; i < KeySize; ++i)
            {
                // AllowHexSpecifier accepts only hex digits, in either case, with no sign, spaces
                // or "0x"; e.g. "1f" gives 0x1F and is written straight into the block.
                if (!Byte.TryParse(strKey.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out pb[i]))
                {
                    // Runs LKClear again before throwing, because the pairs before the bad one
                    // were already written into the block.
                    Module1.LKClear(pb);
                    throw new InvalidLicenseKeyException(String.Format(CultureInfo.InvariantCulture, RaldeDex.Properties.Resources.InvalidLicenseKey_s, strKey));
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Key", Key);
        }

        /// <summary>Converts a DateTime to seconds since 1970-01-01 UTC (time_t).</summary>
        public static int TimeFromDateTime(ValueType dtWhen)
        {
            // Any argument that is not a boxed DateTime fails this check, null included.
            if (!(dtWhen is DateTime))
                throw new ArgumentException(RaldeDex.Properties.Resources.UndefinedExpiration);
            // ToUniversalTime treats an Unspecified kind as local time; e.g. midnight UTC one day
            // after the epoch gives 86400.
            double seconds = (((DateTime)dtWhen).ToUniversalTime() - s_epoch).TotalSeconds;
            // Values before the epoch or past Int32.MaxValue seconds are rejected; fractional
            // seconds are then dropped by the cast.
            if (seconds < 0 || seconds > Int32.MaxValue)
                throw new ArgumentOutOfRangeException("dtWhen", dtWhen, RaldeDex.Properties.Resources.ExpirationOutOfRange);
            return (int)seconds;
        }

        /// <summary>The expiration time (time_t) held in the key block.</summary>
        internal unsafe int ExpirationTime
        {
            get { return Module1.LKGetTime((Byte*)m_pKey); }
        }

        /// <summary>Hashes the UTF-16 code units of the text.</summary>
        public unsafe static Int32 Alder32Hash(String data)
        {
            // A null string is hashed as zero bytes instead of throwing.
            if (data == null)
                return AgLicenseKey.Alder32Hash(null, 0u);
            fixed (char* p = data)
                return AgLicenseKey.Alder32Hash(p, (uint)data.Length * 2);
        }

        public unsafe static Int32 Alder32Hash(Byte[] data, Int32 pos, Int32 length)
        {
            // Pins the array and hands on a pointer offset by pos with length as an unsigned
            // count; a null or empty array pins to a null pointer.
            fixed (Byte* p = data)
                return AgLicenseKey.Alder32Hash(p + pos, (uint)length);
        }
    }
}
