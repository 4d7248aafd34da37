// Stands in for the missing DaNet25f library: runs SQL on the year database (1C-style tables on MS SQL
// Server) through the connection the program sets. The callers write binary literals as X'hex'; on
// MS SQL Server they become 0xhex.
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;

namespace DaNet25f.Data
{
    public static class YearDbHelper
    {
        /// <summary>The open connection to the year database.</summary>
        public static ConnectionCover Connection { get; set; }

        private static string Prepare(string sql) => Connection.Type == DatabaseType.MsSql
            ? Regex.Replace(sql, "X'([0-9A-Fa-f]*)'", "0x$1") : sql;

        public static DataTable ExecuteAsTable(string sql) => ExecuteAsTable(sql, null);

        public static DataTable ExecuteAsTable(string sql, Dictionary<string, object> parameters)
        {
            using (var cmd = Connection.Command(Prepare(sql), parameters))
            using (var reader = cmd.ExecuteReader())
            {
                var table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        public static int ExecuteNonQuery(string sql)
        {
            Connection.Execute(Prepare(sql));
            return Connection.LastAffectedRows;
        }

        /// <summary>The greatest code of the table's column read as an integer; 0 for an empty table.</summary>
        public static int GetIntLastCodeFromExternalTable(string table, string column)
        {
            var rows = ExecuteAsTable("SELECT MAX(CAST([" + column + "] AS int)) FROM [" + table + "]");
            object max = rows.Rows.Count == 0 ? null : rows.Rows[0][0];
            return max == null || max is System.DBNull ? 0 : System.Convert.ToInt32(max);
        }

        /// <summary>Declared character width of a column; 0 when it has none.</summary>
        internal static int GetColumnLength(string table, string column)
        {
            var rows = ExecuteAsTable("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @t AND COLUMN_NAME = @c",
                new Dictionary<string, object> { { "@t", table }, { "@c", column } });
            object width = rows.Rows.Count == 0 ? null : rows.Rows[0][0];
            return width == null || width is System.DBNull ? 0 : System.Convert.ToInt32(width);
        }
    }
}
