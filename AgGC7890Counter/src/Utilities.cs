using System;
using System.Text;
using Agilent.Analytical.GC7890.GCModel;

public class Utilities
{
    /// <summary>
    /// Converts 32 bit number into familiar 4 letter counter ID mnemonic
    /// </summary>
    [System.CLSCompliant(false)]
    public static string DecodeCounterID(uint id)
    {
        // IDs up to 9999 print as four zero-padded digits (42 gives "0042"). Larger ones print as
        // four characters, high byte first (0x41424344 gives "ABCD").
        if (id > 9999)
        {
            StringBuilder sb = new StringBuilder();

            // unique bits consumed per character in comp. ID
            // byte (8 bits) per character
            sb.Append((char)((id & 0xFF000000) >> 24));
            sb.Append((char)((id & 0x00FF0000) >> 16));
            sb.Append((char)((id & 0x0000FF00) >> 8));
            sb.Append((char)(id & 0x000000FF));

            return sb.ToString();
        }
        else
        {
            return String.Format("{0:D4}", id);
        }
    }

    [System.CLSCompliant(false)]
    public static uint EncodeCounterID(string mnemonic)
    {
        // A null mnemonic throws NullReferenceException here.
        if (mnemonic.Length != 4)
        {
            throw new ArgumentOutOfRangeException("mnemonic",
               "Only 4-character mnemonics are allowed");
        }

        // unique bits consumed per character in comp. ID
        // byte (8 bits) per character
        uint id = ((uint)(byte)mnemonic[0] << 24) + ((uint)(byte)mnemonic[1] << 16)
         + ((uint)(byte)mnemonic[2] << 8) + ((uint)(byte)mnemonic[3]);

        // The byte casts keep only each character's low 8 bits, so only characters up to 0xFF
        // round-trip through DecodeCounterID.
        return id;
    }
}
