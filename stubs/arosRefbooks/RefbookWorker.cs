// Stands in for the missing arosRefbooks library: finds whether a reference table or a column of it
// exists and gives its name as the database spells it (through INFORMATION_SCHEMA, as MS SQL Server
// and PostgreSQL have it).
using System.Collections.Generic;
using FenroTro.DaData;

namespace arosRefbooks
{
    public static class RefbookWorker
    {
        /// <summary>
        /// True when the table exists in the base behind cover, with its real name in realName (null
        /// otherwise). The second connection is the one the caller works through; it is not asked.
        /// </summary>
        public static bool CheckForExistTable(IConnectionCover cover, IConnectionCover connection, string table, out string realName)
        {
            realName = cover.SimpleSelect("select TABLE_NAME from INFORMATION_SCHEMA.TABLES where TABLE_NAME = @table",
                new Dictionary<string, object> { { "table", table } }, r => r.Read() ? r.GetString(0) : null);
            return realName != null;
        }

        /// <summary>True when the table has the column, with its real name in realName (null otherwise).</summary>
        public static bool CheckForExistColumn(string table, IConnectionCover cover, string column, out string realName)
        {
            realName = cover.SimpleSelect("select COLUMN_NAME from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @table and COLUMN_NAME = @column",
                new Dictionary<string, object> { { "table", table }, { "column", column } }, r => r.Read() ? r.GetString(0) : null);
            return realName != null;
        }
    }
}
