/*
 * Converts a System.Data.DataTable to a Stream and fills a DataTable back from a MemoryStream,
 * each with and without a byte[] key. This class's name hides System.Data.DataTable, so the
 * ADO.NET type has to be written fully qualified throughout.
 */
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

namespace FenroTro.DaSecurity
{
	internal abstract class DataTable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DataTable()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected DataTable()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Stream Encode(System.Data.DataTable dt, byte[] key)
		{
			// The table travels as XML with its schema, packed and encrypted by Extended.
			var xml = new MemoryStream();
			dt.WriteXml(xml, XmlWriteMode.WriteSchema);
			return Extended.EncodeStream(xml, key, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Stream Encode(System.Data.DataTable dt)
		{
			return Encode(dt, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Decode(MemoryStream ms, System.Data.DataTable dt, byte[] key)
		{
			dt.ReadXml(Extended.DecodeStream(ms, key, true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Decode(MemoryStream ms, System.Data.DataTable dt)
		{
			Decode(ms, dt, null);
		}
	}
}
