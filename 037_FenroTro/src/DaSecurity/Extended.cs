/*
 * Transforms strings in place and transforms MemoryStream contents, with a decode method for each
 * encode method, and overloads with and without an iv byte array. The string methods come in Xml
 * and Str variants, each switched by a useRus flag. The stream methods can also take withZip, and
 * encoding takes an optional withLz4. The private GenerateKey and GenerateIV fill byte arrays
 * through ref, and GenerateIV also takes a separate iv as input.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace FenroTro.DaSecurity
{
    internal abstract class Extended
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Extended()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Extended()
        {
        }

        /// <summary>
        /// The array is passed by ref, so the method can swap in a whole new array for the caller,
        /// not just write into the existing one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateKey(ref byte[] value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateIV(ref byte[] value, byte[] iv)
        {
        }

        /// <summary>
        /// The ref string is replaced in place; the overload without iv has the same shape minus
        /// that argument.
        /// </summary>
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
        internal static MemoryStream EncodeStream(MemoryStream stream, byte[] iv)
        {
            return null;
        }

        /// <summary>
        /// Leaving out withLz4 passes false. The DecodeStream overloads take only withZip, with no
        /// Lz4 flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream EncodeStream(MemoryStream stream, byte[] iv, bool withZip, bool withLz4 = false)
        {
            return null;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream DecodeStream(MemoryStream stream, byte[] iv)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream DecodeStream(MemoryStream stream, byte[] iv, bool withZip)
        {
            return null;
        }
    }
}
