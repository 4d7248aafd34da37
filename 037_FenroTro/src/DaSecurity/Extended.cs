/*
 * Transforms strings in place and transforms MemoryStream contents, with a decode method for each
 * encode method, and overloads with and without an iv byte array. The string methods come in Xml
 * and Str variants, each switched by a useRus flag. The stream methods can also take withZip, and
 * encoding takes an optional withLz4. The private GenerateKey and GenerateIV fill byte arrays
 * through ref, and GenerateIV also takes a separate iv as input.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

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
        /// not just write into the existing one. The key and the IV below are made up: the
        /// program's own are not in the repository, so its encrypted data can't be read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateKey(ref byte[] value)
        {
            using (var sha = SHA256.Create())
                value = sha.ComputeHash(Encoding.UTF8.GetBytes(typeof(Extended).FullName));
        }

        /// <summary>
        /// Any iv (none included) gives the 16 bytes of an AES block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateIV(ref byte[] value, byte[] iv)
        {
            using (var md5 = MD5.Create())
                value = md5.ComputeHash(iv ?? Encoding.UTF8.GetBytes(typeof(Extended).Name));
        }

        /// <summary>
        /// AES over the bytes, with the key and the iv made above.
        /// </summary>
        private static byte[] Crypt(byte[] data, byte[] iv, bool encrypt)
        {
            byte[] key = null, vector = null;
            GenerateKey(ref key);
            GenerateIV(ref vector, iv);
            using (var aes = Aes.Create())
            using (var transform = encrypt ? aes.CreateEncryptor(key, vector) : aes.CreateDecryptor(key, vector))
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        /// <summary>
        /// useRus keeps the text in the Russian code page of CharTableRus, else in UTF-8.
        /// </summary>
        private static Encoding TextEncoding(bool useRus)
        {
            if (!useRus) return Encoding.UTF8;
            CharTableRus.Initialization.InitializeTables();
            return CharTableRus.Initialization.Encoder;
        }

        /// <summary>
        /// The ref string is replaced in place; the overload without iv has the same shape minus
        /// that argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringXmlRus(ref string value, bool useRus)
        {
            EncodeStringXmlRus(ref value, null, useRus);
        }

        /// <summary>
        /// The Xml form is hex text, which fits any XML name or value; the Str form is Base64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringXmlRus(ref string value, byte[] iv, bool useRus)
        {
            if (value == null) return;
            value = BitConverter.ToString(Crypt(TextEncoding(useRus).GetBytes(value), iv, true)).Replace("-", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringStrRus(ref string value, bool useRus)
        {
            EncodeStringStrRus(ref value, null, useRus);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EncodeStringStrRus(ref string value, byte[] iv, bool useRus)
        {
            if (value == null) return;
            value = Convert.ToBase64String(Crypt(TextEncoding(useRus).GetBytes(value), iv, true));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream EncodeStream(MemoryStream stream, byte[] iv)
        {
            return EncodeStream(stream, iv, false);
        }

        /// <summary>
        /// Leaving out withLz4 passes false. The DecodeStream overloads take only withZip, with no
        /// Lz4 flag: the framework has no LZ4, so withLz4 packs with its fastest gzip, which
        /// DecodeStream with withZip unpacks. The result is a new stream at position 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream EncodeStream(MemoryStream stream, byte[] iv, bool withZip, bool withLz4 = false)
        {
            byte[] data = stream.ToArray();
            if (withZip || withLz4)
            {
                var packed = new MemoryStream();
                using (var zip = new GZipStream(packed, withLz4 ? CompressionLevel.Fastest : CompressionLevel.Optimal))
                    zip.Write(data, 0, data.Length);
                data = packed.ToArray();
            }
            return new MemoryStream(Crypt(data, iv, true));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringXmlRus(ref string value, bool useRus)
        {
            DecodeStringXmlRus(ref value, null, useRus);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringXmlRus(ref string value, byte[] iv, bool useRus)
        {
            if (value == null) return;
            var data = new byte[value.Length / 2];
            for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(value.Substring(i * 2, 2), 16);
            value = TextEncoding(useRus).GetString(Crypt(data, iv, false));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringStrRus(ref string value, bool useRus)
        {
            DecodeStringStrRus(ref value, null, useRus);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecodeStringStrRus(ref string value, byte[] iv, bool useRus)
        {
            if (value == null) return;
            value = TextEncoding(useRus).GetString(Crypt(Convert.FromBase64String(value), iv, false));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream DecodeStream(MemoryStream stream, byte[] iv)
        {
            return DecodeStream(stream, iv, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MemoryStream DecodeStream(MemoryStream stream, byte[] iv, bool withZip)
        {
            var result = new MemoryStream(Crypt(stream.ToArray(), iv, false));
            if (!withZip) return result;
            var unpacked = new MemoryStream();
            using (var zip = new GZipStream(result, CompressionMode.Decompress))
                zip.CopyTo(unpacked);
            unpacked.Position = 0;
            return unpacked;
        }
    }
}
