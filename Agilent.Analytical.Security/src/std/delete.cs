/*
 * Declares helper structs whose static methods copy or move one value into another through
 * pointers by calling Module1 routines. It also declares two public enums: bit flags for the
 * optional parts a license key carries, and a set of comparison operators.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [System.Runtime.CompilerServices.NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
    internal struct NativeCopyHelper
    {
        [SpecialName]
        public static unsafe void CopyFrom(NativeCopyHelper* target, NativeCopyHelper* source)
        {
            Module1.nc(target, source);
        }
    }
    [System.Runtime.CompilerServices.NativeCppClass,
    MiscellaneousBits(64),
    DebugInfoInPDB]
    internal struct NativeMoveHelper
    {
        [SpecialName]
        public static unsafe void MoveFrom(NativeMoveHelper* target, NativeMoveHelper* source)
        {
            Module1.nd(target, source);
        }
    }
}
namespace Agilent.Analytical.Security
{
    [Flags, Serializable]
    public enum AgLicenseKeyFlags
    {
        /// <summary>
        /// Each flag is a distinct power of two so flags combine, and All is 1|2|4|8 = 15.
        /// </summary>
        HasAlternateSemantics = 8,
        None = 0,
        HasContext = 1,
        HasExpiration = 2,
        HasLevel = 4,
        All=HasContext | HasExpiration | HasLevel | HasAlternateSemantics,
    }
    public enum Comparator
    {
        /// <summary>
        /// NONE is 0, so it is the default value of an unset Comparator.
        /// </summary>
        NONE,
        EQ,
        GT,
        LT,
        NE,
        LE,
        GE,
    }
}
