/*
 * Static helpers that take a byte array or string by reference, so a method can replace the
 * caller's array or string rather than return a new one. Each string conversion comes as a pair of
 * overloads, one of which takes an extra iv byte array.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography; 

namespace FenroTro.DaSecurity
{
    /// <summary>
    /// Declared abstract so it is never instantiated; callers reach it only through its internal
    /// static members, within this assembly.
    /// </summary>
    abstract class Extended
    {
        /// <summary>
        /// NoInlining keeps each helper a distinct call frame that the JIT never folds into its
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateKey(ref byte[] value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateIV(ref byte[] value, byte[] iv)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringXmlRus(ref string value, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringXmlRus(ref string value, byte[] iv, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringStrRus(ref string value, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringStrRus(ref string value, byte[] iv, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringXmlRus(ref string value, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringXmlRus(ref string value, byte[] iv, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringStrRus(ref string value, bool useRus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringStrRus(ref string value, byte[] iv, bool useRus)
        {
        }
    }
}
