// Stands in for the missing FenroTro.DaData library: writes the DDL of a described structure for
// PostgreSQL, MS SQL Server or Access. PostgreSQL names are lower case (quoted, so a reserved word
// may be a column), so callers' unquoted SQL finds them in any case.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using FenroTro.DaData.Engine.Enums;

namespace FenroTro.DaData
{
    public static class SqlDialect
    {
        public static string Name(DatabaseType type, string name) =>
            type == DatabaseType.PostgreSql ? "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"" : "[" + name + "]";

        public static string TableName(DatabaseType type, string schema, string name) =>
            schema == null || type == DatabaseType.Access ? Name(type, name) : Name(type, schema) + "." + Name(type, name);

        public static string ColumnType(DatabaseType type, IDatabaseStructureField f)
        {
            bool pg = type == DatabaseType.PostgreSql, ms = type == DatabaseType.MsSql;
            switch (f.Type)
            {
                case DbType.Guid: return pg ? "uuid" : ms ? "uniqueidentifier" : "GUID";
                case DbType.Boolean: return pg ? "boolean" : "bit";
                case DbType.Byte: return pg ? "smallint" : ms ? "tinyint" : "BYTE";
                case DbType.Int16: return pg ? "smallint" : ms ? "smallint" : "SHORT";
                case DbType.Int32: return pg ? "integer" : ms ? "int" : "LONG";
                case DbType.Int64: return pg ? "bigint" : ms ? "bigint" : "DECIMAL(19,0)";
                case DbType.Decimal:
                    return f.Size > 0 ? string.Format("numeric({0},{1})", f.Size, f.Precision) : pg ? "numeric" : "decimal(28,8)";
                case DbType.Double: return pg ? "double precision" : ms ? "float" : "DOUBLE";
                case DbType.DateTime: return pg ? "timestamp" : "datetime";
                case DbType.Binary: return pg ? "bytea" : ms ? "varbinary(max)" : "LONGBINARY";
                case DbType.Object: return pg ? "jsonb" : ms ? "nvarchar(max)" : "MEMO";
                default:
                    if (f.Size > 0 && f.Size <= (ms ? 4000 : 255) || f.Size > 0 && pg)
                        return (pg ? "varchar(" : ms ? "nvarchar(" : "TEXT(") + f.Size + ")";
                    return pg ? "text" : ms ? "nvarchar(max)" : "MEMO";
            }
        }

        public static string Literal(DatabaseType type, object value)
        {
            switch (value)
            {
                case null: return "NULL";
                case bool b: return type == DatabaseType.PostgreSql ? (b ? "true" : "false") : (b ? "1" : "0");
                case string s: return "'" + s.Replace("'", "''") + "'";
                case Guid g: return "'" + g + "'";
                case IFormattable n: return n.ToString(null, CultureInfo.InvariantCulture);
                default: return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }

        public static string CreateTable(DatabaseType type, IDatabaseStructureTable table)
        {
            var lines = table.Fields.Select(f => Name(type, f.Name) + " " + ColumnType(type, f)
                + (f.DefaultValue != null ? " DEFAULT " + Literal(type, f.DefaultValue) : "")
                + (f.Required ? " NOT NULL" : " NULL")).ToList();
            var keys = table.Fields.Where(f => f.IsKey).Select(f => Name(type, f.Name)).ToList();
            if (keys.Count > 0)
                lines.Add("PRIMARY KEY (" + string.Join(", ", keys) + ")");
            return "CREATE TABLE " + TableName(type, table.SchemaName, table.Name) + " (" + string.Join(", ", lines) + ")";
        }

        /// <summary>Index names are made unique per schema by the table's name (PostgreSQL needs it).</summary>
        public static string CreateIndex(DatabaseType type, IDatabaseStructureTable table, IDatabaseStructureIndex index)
        {
            string name = table.Name + "_" + index.Name;
            if (name.Length > 63)
                name = name.Substring(0, 63);
            return "CREATE " + (index.Unique ? "UNIQUE " : "") + "INDEX " + Name(type, name) + " ON "
                + TableName(type, table.SchemaName, table.Name)
                + " (" + string.Join(", ", index.Fields.Select(f => Name(type, f.Name))) + ")";
        }

        public static string CreateView(DatabaseType type, DatabaseStructureView view) =>
            (type == DatabaseType.PostgreSql ? "CREATE OR REPLACE VIEW " : "CREATE VIEW ")
            + TableName(type, view.SchemaName, view.Name) + " AS " + view.SelectSql;

        public static string CreateSchema(DatabaseType type, string schema) =>
            type == DatabaseType.PostgreSql ? "CREATE SCHEMA IF NOT EXISTS " + Name(type, schema)
            : "IF SCHEMA_ID(" + Literal(type, schema) + ") IS NULL EXEC('CREATE SCHEMA " + Name(type, schema) + "')";
    }
}
