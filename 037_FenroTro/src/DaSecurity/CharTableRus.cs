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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Decode(ref string dst)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EncodeLossless(ref string src)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DecodeLossless(ref string dst)
		{
		}

		/// <summary>
		/// Because result is an out parameter, it is always assigned before the method returns,
		/// whatever Guid is passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EncodeTie(Guid guid, out string result)
		{
			result = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DecodeTie(string result, out Guid guid)
		{
			guid = Guid.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Encode(string src)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Decode(string dst)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EncodeLossless(string src)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DecodeLossless(string dst)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EncodeForFind(string src)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string EscapeForFind(char value)
		{
			return null;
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
			}

			internal static byte[] _dst;

			internal static byte[] _src;

			private static bool Done;

			private static global::System.Globalization.CultureInfo Culture;

			internal static global::System.Text.Encoding Encoder;
		}
	}
}
