// STAND-IN: replaces the native licence-key library (the LK* routines) that is not available
// here. It only stores and reads the fields of the 13-byte key block. It knows no key
// algorithm: LKValid always answers 0 (invalid), so no key ever passes a licence check.
//
// Block layout used by this stand-in: 0-1 ID, 2-5 context, 6-9 time, 10 type (flags),
// 11 level, 12 unused.
namespace LicenceNative
{
    public static unsafe class LicenceKeyRoutines
    {
        public const int KeySize = 13;

        public static void LKClear(byte* key)
        {
            for (int i = 0; i < KeySize; i++)
                key[i] = 0;
        }

        public static void LKCreate(byte* key, short id, int context, int time, sbyte flags, byte level)
        {
            LKClear(key);
            LKSetID(key, id);
            LKSetContext(key, context);
            LKSetTime(key, time);
            LKSetType(key, (byte)flags);
            LKSetLevel(key, level);
        }

        public static short LKGetID(byte* key) { return *(short*)key; }
        public static void LKSetID(byte* key, short id) { *(short*)key = id; }
        public static int LKGetContext(byte* key) { return *(int*)(key + 2); }
        public static void LKSetContext(byte* key, int context) { *(int*)(key + 2) = context; }
        public static int LKGetTime(byte* key) { return *(int*)(key + 6); }
        public static void LKSetTime(byte* key, int time) { *(int*)(key + 6) = time; }
        public static byte LKGetType(byte* key) { return key[10]; }
        public static void LKSetType(byte* key, byte type) { key[10] = type; }
        public static short LKGetLevel(byte* key) { return key[11]; }
        public static void LKSetLevel(byte* key, byte level) { key[11] = level; }

        /// <summary>Fails closed: the real validation is not available, so every key is invalid.</summary>
        public static int LKValid(byte* key) { return 0; }
    }
}
