// Example of the licence library. It runs behind the licence checks: it holds no licence,
// so the demand, key creation and the temporary licence are refused.
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Agilent.Analytical.Registry;
using Agilent.Analytical.Security;

namespace LicenceExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "01007856341200000000050300";
            AgLicenseKey key;
            // Malformed text throws InvalidLicenseKeyException; its message is printed and the
            // exit code is 1.
            try { key = new AgLicenseKey(text); }
            catch (InvalidLicenseKeyException e) { Console.WriteLine(e.Message); return 1; }

            AgLicenseKeyFlags flags = key.Flags;
            // Context and level are read only when the flags say the key carries them; otherwise a
            // dash is printed.
            Console.WriteLine("Key {0}: ID {1}, flags {2}, context {3}, level {4}, valid {5}", key, key.ID, flags,
                (flags & AgLicenseKeyFlags.HasContext) != 0 ? key.Context.ToString() : "-",
                (flags & AgLicenseKeyFlags.HasLevel) != 0 ? key.Level.ToString() : "-", key.Valid);
            // X8 prints the 32-bit hash as eight zero-padded hex digits.
            Console.WriteLine("Alder32Hash(\"abc\") = {0:X8}", AgLicenseKey.Alder32Hash(Encoding.ASCII.GetBytes("abc")));
            Console.WriteLine("Context of this assembly = {0:X8}", AgLicenseAttribute.AssemblyContext(Assembly.GetExecutingAssembly(), false));

            // Each refused call throws SecurityException, which is caught so the remaining steps
            // still run.
            try { new AgClientLicensePermission(1, 1, Comparator.EQ).Demand(); Console.WriteLine("Demand passed"); }
            catch (SecurityException e) { Console.WriteLine("Demand refused: " + e.Message); }
            try { new AgLicenseKey(1, "example"); Console.WriteLine("Key created"); }
            catch (SecurityException e) { Console.WriteLine("Create refused: " + e.Message); }
            // The temporary licence is disposed when the statement ends; Keys is reported as 0
            // when null and 1 otherwise.
            using (new AgTemporaryLicense(key))
                Console.WriteLine("Temporary licence keys: {0}", AgTemporaryLicense.Keys == null ? 0 : 1);

            MemoryStream cipher = new MemoryStream();
            // "method data" is 11 ASCII characters, so its UTF-8 form is exactly the 11 bytes
            // written.
            using (Stream w = key.GetCryptoStream(cipher, CryptoStreamMode.Write))
                w.Write(Encoding.UTF8.GetBytes("method data"), 0, 11);
            // The ciphertext is copied only after the write stream is disposed, so anything
            // written on close is included; MemoryStream.ToArray still works if that disposal
            // closed cipher.
            using (StreamReader r = new StreamReader(key.GetCryptoStream(new MemoryStream(cipher.ToArray()), CryptoStreamMode.Read)))
                Console.WriteLine("Encrypted {0} bytes, decrypted \"{1}\"", cipher.ToArray().Length, r.ReadToEnd());

            using (RegistryAccessor reg = new RegistryAccessor())
            {
                // Written and read back under the same path, value name and hive code; "(none)" is
                // printed if nothing is found.
                reg.WriteProfileString(@"Software\LicenceExample", "Key", key.Key, unchecked((int)0x80000001));
                Console.WriteLine("Registry: {0}", reg.GetProfileString(@"Software\LicenceExample", "Key", "(none)", unchecked((int)0x80000001)));
            }
            return 0;
        }
    }
}
