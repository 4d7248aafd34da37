/*
 * The column settings of a grid as one store: the entries keyed by column subtype, copied from the
 * saved file it is made from and written back with IColumnInfoDictionary.Serialize. IoIdentifier
 * names the store in its file name, so each user keeps their own columns.
 */
using System;
using System.Collections.Generic;

namespace EvroNix.EstimateLocal.Columns
{
    public class ColumnInfoes
    {
        public ColumnInfoes(IColumnInfoDictionary saved)
        {
            Columns = new Dictionary<Guid, ColumnInfo>(saved);
        }

        public IDictionary<Guid, ColumnInfo> Columns { get; }

        public static string IoIdentifier()
        {
            return Environment.UserName;
        }
    }
}
