/*
 * Managed versions of the C runtime calls the library makes, plus thin forwarders for the
 * licence-key routines. @new and delete use the unmanaged HGlobal heap and must be called as a
 * pair. rand returns values in the C range 0 to 32767. Each LK method passes its key pointer and
 * arguments unchanged to LicenceKeyRoutines.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.Analytical.Registry;
using LicenceNative;

/// <summary>
/// The module's global functions: the C runtime helpers the library uses, and the licence-key
/// routines, which are handed on to the native library (stubs/LicenceNative here).
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// Shared by all callers; System.Random is not thread-safe, so rand locks on it.
    /// </summary>
    private static readonly Random s_rand = new Random();

    /// <summary>Set once a licence demand has passed.</summary>
    internal static bool fe = false;

    /// <summary>
    /// The memory is not zeroed and must be released with delete.
    /// </summary>
    internal static void* @new(uint size) { return (void*)Marshal.AllocHGlobal((int)size); }
    internal static void delete(void* p) { Marshal.FreeHGlobal((IntPtr)p); }

    internal static void* memcpy(void* dst, void* src, uint size)
    {
        // memcpy's (dst, src) order is swapped into MemoryCopy's (source, destination); size also
        // serves as the destination capacity.
        Buffer.MemoryCopy(src, dst, size, size);
        return dst;
    }

    /// <summary>
    /// Next(32768) returns 0 to 32767, matching a C rand whose RAND_MAX is 32767.
    /// </summary>
    internal static int rand() { lock (s_rand) return s_rand.Next(32768); }

    /// <summary>
    /// Ignores its argument and returns the current UTC seconds since the Unix epoch, cut to 32
    /// bits by the cast.
    /// </summary>
    internal static int _time32(int timer) { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

    /// <summary>
    /// These helpers have empty bodies, so a call copies or moves nothing.
    /// </summary>
    internal static void nc(std.NativeCopyHelper* target, std.NativeCopyHelper* source) { }
    internal static void nd(std.NativeMoveHelper* target, std.NativeMoveHelper* source) { }

    /// <summary>Deleting destructor of the native registry accessor, which holds nothing.</summary>
    internal static void mq(_RegistryAccessor* p, uint flags) { }

    /// <summary>
    /// No argument is checked here; a null key pointer reaches LicenceKeyRoutines as it is.
    /// </summary>
    internal static void LKCreate(byte* key, short id, int context, int time, sbyte flags, byte level) { LicenceKeyRoutines.LKCreate(key, id, context, time, flags, level); }
    internal static void LKClear(byte* key) { LicenceKeyRoutines.LKClear(key); }
    internal static short LKGetID(byte* key) { return LicenceKeyRoutines.LKGetID(key); }
    internal static void LKSetID(byte* key, short id) { LicenceKeyRoutines.LKSetID(key, id); }
    internal static int LKGetContext(byte* key) { return LicenceKeyRoutines.LKGetContext(key); }
    internal static void LKSetContext(byte* key, int context) { LicenceKeyRoutines.LKSetContext(key, context); }
    internal static int LKGetTime(byte* key) { return LicenceKeyRoutines.LKGetTime(key); }
    internal static void LKSetTime(byte* key, int time) { LicenceKeyRoutines.LKSetTime(key, time); }
    internal static byte LKGetType(byte* key) { return LicenceKeyRoutines.LKGetType(key); }
    internal static void LKSetType(byte* key, byte type) { LicenceKeyRoutines.LKSetType(key, type); }
    internal static short LKGetLevel(byte* key) { return LicenceKeyRoutines.LKGetLevel(key); }
    internal static void LKSetLevel(byte* key, byte level) { LicenceKeyRoutines.LKSetLevel(key, level); }
    internal static int LKValid(byte* key) { return LicenceKeyRoutines.LKValid(key); }
}
