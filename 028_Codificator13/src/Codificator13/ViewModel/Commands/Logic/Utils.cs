// Helpers of the deletions: rows read into a list, and ids packed into the text of an id list
// column (КЗ_ID), where each id is the hex of its 16 bytes.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal static class Utils
    {
        public static List<T> NonQuerySelectItor<T>(IConnectionCover conn, string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read)
        {
            return conn.NonQuerySelect(sql, parameters, reader =>
            {
                List<T> list = new List<T>();
                while (reader.Read())
                    list.Add(read(reader));
                return list;
            });
        }

        public static string GuidToSqlBlob(Guid id) => BitConverter.ToString(id.ToByteArray()).Replace("-", "");

        public static string CompressGuids(byte[][] ids) => string.Concat(ids.Select(id => BitConverter.ToString(id).Replace("-", "")));
    }
}
