/*
 * Groups static string transforms in matched Encode and Decode pairs. Each pair comes in two
 * forms: one replaces the caller's variable through ref, the other returns a new string. EncodeTie
 * and DecodeTie convert between a Guid and a string, and EncodeForFind sits beside the private
 * per-character EscapeForFind. The nested Initialization class holds the static state the tables
 * need: two byte arrays, an Encoding, a CultureInfo and a Done flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace FenroTro.DaSecurity
{
	/// <summary>
	/// The class is abstract with a protected constructor, so it cannot be created directly, and
	/// every member is static.
	/// </summary>
	internal abstract class CharTableRus
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static CharTableRus()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CharTableRus()
		{
		}

		/// <summary>
		/// The ref form overwrites the caller's variable, so keep a copy first if the original
		/// string is still needed afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Encode(ref string src)
		{
			src = Encode(src);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Decode(ref string dst)
		{
			dst = Decode(dst);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EncodeLossless(ref string src)
		{
			src = EncodeLossless(src);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DecodeLossless(ref string dst)
		{
			dst = DecodeLossless(dst);
		}

		/// <summary>
		/// Because result is an out parameter, it is always assigned before the method returns,
		/// whatever Guid is passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EncodeTie(Guid guid, out string result)
		{
			result = guid.ToString("N").ToUpperInvariant();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DecodeTie(string result, out Guid guid)
		{
			guid = string.IsNullOrEmpty(result) ? Guid.Empty : new Guid(result);
		}

		/// <summary>
		/// The text in the Russian code page, one char per byte; what the page lacks becomes '?'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Encode(string src)
		{
			if (src == null) return null;
			Initialization.InitializeTables();
			var bytes = Initialization.Encoder.GetBytes(src);
			var chars = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++) chars[i] = (char)bytes[i];
			return new string(chars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Decode(string dst)
		{
			if (dst == null) return null;
			Initialization.InitializeTables();
			var bytes = new byte[dst.Length];
			for (int i = 0; i < dst.Length; i++) bytes[i] = (byte)dst[i];
			return Initialization.Encoder.GetString(bytes);
		}

		/// <summary>
		/// As Encode, but a char the code page lacks (and the escape '\' itself) is kept as \xxxx.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EncodeLossless(string src)
		{
			if (src == null) return null;
			Initialization.InitializeTables();
			var result = new global::System.Text.StringBuilder();
			foreach (char c in src)
			{
				string one = c.ToString();
				if (c != '\\' && Decode(Encode(one)) == one) result.Append(Encode(one));
				else result.Append('\\').Append(((int)c).ToString("x4"));
			}
			return result.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DecodeLossless(string dst)
		{
			if (dst == null) return null;
			var result = new global::System.Text.StringBuilder();
			for (int i = 0; i < dst.Length; i++)
			{
				if (dst[i] == '\\') { result.Append((char)Convert.ToInt32(dst.Substring(i + 1, 4), 16)); i += 4; }
				else result.Append(Decode(dst[i].ToString()));
			}
			return result.ToString();
		}

		/// <summary>
		/// Upper case in Russian, Ё as Е, and the LIKE wildcards taken literally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EncodeForFind(string src)
		{
			if (src == null) return null;
			var result = new global::System.Text.StringBuilder();
			foreach (char c in src.ToUpperInvariant()) result.Append(EscapeForFind(c));
			return result.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string EscapeForFind(char value)
		{
			switch (value)
			{
				case '%':
				case '_':
				case '[':
					return "[" + value + "]";
				case 'Ё':
					return "Е";
				default:
					return value.ToString();
			}
		}

		/// <summary>
		/// The static constructor resets every field to null or false when the type first loads.
		/// _dst, _src and Encoder are internal so the outer class can reach them, while Done and
		/// Culture stay private to this class.
		/// </summary>
		internal abstract class Initialization
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			static Initialization()
			{
				_dst = null;
				_src = null;
				Done = false;
				Culture = null;
				Encoder = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected Initialization()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InitializeTables()
			{
				if (Done) return;
				Culture = new global::System.Globalization.CultureInfo("ru-RU");
				Encoder = global::System.Text.Encoding.GetEncoding(1251);
				Done = true;
			}

			internal static byte[] _dst;

			internal static byte[] _src;

			private static bool Done;

			private static global::System.Globalization.CultureInfo Culture;

			internal static global::System.Text.Encoding Encoder;
		}
	}
}
