/*
 * Exercises the licensing types and one registry helper through their public members. Most tests
 * parse the constant key text or call static helpers, then check parsing, equality, serialisation,
 * hashing, time conversion, encryption round trips and the refusals the licence checks give here.
 * The registry test writes under a fresh per-run key of the current user and deletes it
 * afterwards. The tests share only the constant key text, so their order does not matter.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Agilent.Analytical.Registry;
using Agilent.Analytical.Security;
using Microsoft.Win32;
using Xunit;

namespace Tests.Licence
{
    public class LicenceTests
    {
        // ID 1, context 0x12345678, no time, flags HasContext|HasLevel, level 3.
        private const string KeyText = "01007856341200000000050300";

        [Fact]
        public void KeyTextIsParsedInspectedComparedAndSerialised()
        {
            // Parsing takes the 26 hex digits of the constant, and Key gives the same text back
            // unchanged.
            AgLicenseKey key = new AgLicenseKey(KeyText);
            Assert.Equal(KeyText, key.Key);
            Assert.Equal((short)1, key.ID);
            Assert.Equal(0x12345678, key.Context);
            Assert.Equal((short)3, key.Level);
            Assert.Equal(AgLicenseKeyFlags.HasContext | AgLicenseKeyFlags.HasLevel, key.Flags);
            Assert.True(key.MatchesContext(0x12345678));
            Assert.False(key.HasAlternateSemantics);
            // Lower-case hex parses to an equal key, while a key differing only in its leading ID
            // digits is unequal, so letter case plays no part in comparison.
            Assert.Equal(key, new AgLicenseKey(KeyText.ToLowerInvariant()));
            Assert.NotEqual(key, new AgLicenseKey("02007856341200000000050300"));

            // A binary-formatter round trip must give an equal key; the stream is rewound before
            // reading.
            BinaryFormatter f = new BinaryFormatter();
            MemoryStream m = new MemoryStream();
            f.Serialize(m, key);
            m.Position = 0;
            Assert.Equal(key, (AgLicenseKey)f.Deserialize(m));

            // Product, level and comparator must survive ToXml and then FromXml on an instance
            // built with the parameterless constructor.
            AgClientLicensePermission p = new AgClientLicensePermission(7, 2, Comparator.GE);
            AgClientLicensePermission q = new AgClientLicensePermission();
            q.FromXml(p.ToXml());
            Assert.Equal((short)7, q.Product);
            Assert.Equal((short)2, q.Level);
            Assert.Equal(Comparator.GE, q.Rule);
        }

        /// <summary>
        /// Refused inputs: null, 25 digits (one short of 26), and 26 characters whose last is not a
        /// hex digit.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("0100785634120000000005030")]
        [InlineData("0100785634120000000005030Z")]
        public void BadKeyTextIsRefused(string text)
        {
            Assert.Throws<InvalidLicenseKeyException>(() => new AgLicenseKey(text));
        }

        [Fact]
        public void UndefinedFieldsAndWrongPermissionXmlThrow()
        {
            // This key defines neither a context nor a level, so reading either throws instead of
            // giving a default.
            AgLicenseKey empty = new AgLicenseKey("01000000000000000000000000");
            Assert.Throws<ArgumentException>(() => empty.Context);
            Assert.Throws<ArgumentException>(() => empty.Level);
            // FromXml checks which permission class the element came from: XML from an
            // AgLicensePermission is refused here.
            SecurityElement e = new AgLicensePermission("x").ToXml();
            Assert.Throws<ArgumentException>(() => new AgClientLicensePermission().FromXml(e));
        }

        [Fact]
        public void HashKeepsItsInt16ArithmeticAndGivesAssemblyContext()
        {
            // For "abc" the expected value is the well-known Adler-32 checksum of those three
            // bytes.
            Assert.Equal(0x024A0126, AgLicenseKey.Alder32Hash(Encoding.ASCII.GetBytes("abc")));
            byte[] data = new byte[200];
            for (int i = 0; i < data.Length; i++) data[i] = 0xFF;
            // For 200 bytes of 0xFF the result is pinned at -14536, so any change to the hash's
            // arithmetic shows up here.
            Assert.Equal(-14536, AgLicenseKey.Alder32Hash(data));
            // The two-argument overload starts at the given offset: skipping the two leading 9s
            // leaves "abc", so both calls agree.
            Assert.Equal(AgLicenseKey.Alder32Hash(new byte[] { 9, 9, 0x61, 0x62, 0x63 }, 2),
                AgLicenseKey.Alder32Hash(Encoding.ASCII.GetBytes("abc")));

            // Without the flag the context is the hash of the assembly's full display name; with
            // it, a shorter string built from the simple name and the key token.
            Assembly a = typeof(AgLicenseKey).Assembly;
            Assert.Equal(AgLicenseKey.Alder32Hash(a.FullName), AgLicenseAttribute.AssemblyContext(a, false));
            // Unsigned: an empty token, so the name and a space.
            Assert.Equal(AgLicenseKey.Alder32Hash(a.GetName().Name + " "), AgLicenseAttribute.AssemblyContext(a, true));
        }

        [Fact]
        public void LicenceChecksRefuse()
        {
            // Demand refuses, and its message names both the product number and the comparator.
            AgClientLicensePermission p = new AgClientLicensePermission(1, 1, Comparator.EQ);
            SecurityException e = Assert.Throws<SecurityException>(() => p.Demand());
            Assert.Contains("1", e.Message);
            Assert.Contains("EQ", e.Message);
            // Building a key from an ID and a context string, and setting ID or Expiration on a
            // parsed key, each throw SecurityException.
            Assert.Throws<SecurityException>(() => new AgLicenseKey(1, "context"));
            AgLicenseKey key = new AgLicenseKey(KeyText);
            Assert.Throws<SecurityException>(() => key.ID = 2);
            Assert.Throws<SecurityException>(() => key.Expiration = DateTime.UtcNow.AddDays(1));
            // A parsed key still reports Valid as false, and neither the attribute nor the
            // permission accepts the licensing assembly itself.
            Assert.False(key.Valid);
            Assert.False(new AgLicenseAttribute(KeyText).Valid(1, 3, Comparator.NONE, typeof(AgLicenseKey).Assembly));
            Assert.False(p.IsLicensedAssembly(typeof(AgLicenseKey).Assembly));
            // While the temporary licence is open Keys stays null, yet the wrapper hands back a
            // key equal to one parsed from the same text.
            using (AgTemporaryLicense t = new AgTemporaryLicense(KeyText))
            {
                Assert.Null(AgTemporaryLicense.Keys);
                Assert.Equal(key, t.Key);
            }
        }

        [Fact]
        public void ExpirationOutsideTimeTRangeThrows()
        {
            // Seconds are counted from the start of 1970 in UTC: one day later gives 86400.
            Assert.Equal(86400, AgLicenseKey.TimeFromDateTime(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc)));
            // Times before 1970 are refused, and so is the later one, beyond what a signed 32-bit
            // count of seconds can reach.
            Assert.Throws<ArgumentOutOfRangeException>(() => AgLicenseKey.TimeFromDateTime(new DateTime(1969, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Throws<ArgumentOutOfRangeException>(() => AgLicenseKey.TimeFromDateTime(new DateTime(2040, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
        }

        [Fact]
        public void CryptoStreamRoundTrip()
        {
            AgLicenseKey key = new AgLicenseKey(KeyText);
            byte[] plain = Encoding.UTF8.GetBytes("oven 40 C, 10 C/min to 300 C");
            MemoryStream cipher = new MemoryStream();
            // The writer is disposed before the buffer is read, so anything it holds back is
            // written out; the result must differ from the plain text.
            using (Stream w = key.GetCryptoStream(cipher, CryptoStreamMode.Write))
                w.Write(plain, 0, plain.Length);
            byte[] c = cipher.ToArray();
            Assert.NotEqual(plain, c);
            MemoryStream back = new MemoryStream();
            // A read-mode stream made from the same key must give back the exact plain bytes.
            using (Stream r = key.GetCryptoStream(new MemoryStream(c), CryptoStreamMode.Read))
                r.CopyTo(back);
            Assert.Equal(plain, back.ToArray());
            // A mode value that is no member of the enum is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => key.GetCryptoStream(cipher, (CryptoStreamMode)5));
        }

        [Fact]
        public void ProfileStringIsWrittenAndReadBack()
        {
            int hive = (int)RegistryHive.CurrentUser;
            // A fresh GUID subkey keeps each run apart from earlier runs and from real settings.
            string section = @"Software\Tests.Licence\" + Guid.NewGuid().ToString("N");
            using (RegistryAccessor reg = new RegistryAccessor())
            {
                // Before anything is written, the default passed in comes back.
                Assert.Equal("dflt", reg.GetProfileString(section, "Name", "dflt", hive));
                reg.WriteProfileString(section, "Name", "value 1", hive);
                Assert.Equal("value 1", reg.GetProfileString(section, "Name", "dflt", hive));
            }
            // The test subkey is removed once the accessor has been disposed.
            Registry.CurrentUser.DeleteSubKeyTree(section);
        }
    }
}
