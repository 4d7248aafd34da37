// Stands in for the missing FenroTro.DaData library: an open connection (Npgsql for PostgreSQL,
// SqlClient for MS SQL Server, OleDb for Access) that runs the SQL it is given. Parameters travel as
// name -> value ("@name" in the SQL; OleDb takes them in order).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using FenroTro.DaData.Engine.Enums;
using Npgsql;

namespace FenroTro.DaData
{
    public class ConnectionCover : IConnectionCover
    {
        private DataTable _rows;

        public ConnectionCover(DbConnection connection, DatabaseType type)
        {
            Connection = connection;
            Type = type;
            if (connection.State != ConnectionState.Open)
                connection.Open();
        }

        public static ConnectionCover Open(DatabaseType type, string connectionString)
        {
            DbConnection connection = type == DatabaseType.PostgreSql ? new NpgsqlConnection(connectionString)
                : type == DatabaseType.MsSql ? new SqlConnection(connectionString)
                : (DbConnection)new OleDbConnection(connectionString);
            return new ConnectionCover(connection, type);
        }

        public DbConnection Connection { get; }

        public DatabaseType Type { get; }

        public int LastAffectedRows { get; private set; }

        public DbCommand Command(string sql, Dictionary<string, object> parameters = null)
        {
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            if (parameters != null)
                foreach (var p in parameters)
                {
                    var par = cmd.CreateParameter();
                    par.ParameterName = p.Key.StartsWith("@") || Type == DatabaseType.Access ? p.Key : "@" + p.Key;
                    par.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(par);
                }
            return cmd;
        }

        /// <summary>The rows of the SQL; a bare table name reads the whole table, as an ADO recordset opens one.</summary>
        public IReaderCover GetReader(string sql) => new ReaderCover(Query(sql.Trim().IndexOf(' ') < 0 ? "SELECT * FROM " + sql : sql));

        public DataTable Query(string sql)
        {
            using (var cmd = Command(sql))
            using (var reader = cmd.ExecuteReader())
            {
                var table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        public void Execute(string sql)
        {
            using (var cmd = Command(sql))
                LastAffectedRows = cmd.ExecuteNonQuery();
        }

        /// <summary>The kinds of data (bits) the base holds; set by whoever opens the cover for a base.</summary>
        public CareerCoefType CareerCoefType { get; set; }

        /// <summary>What the server gave for the base in use; null when it gave nothing.</summary>
        public object CurrentValueFromServer { get; set; }

        /// <summary>Whether the table is there: in the schema it names, else in the connection's current schema.</summary>
        public bool HasTable(string table)
        {
            int dot = table.LastIndexOf('.');
            string schema = dot < 0 ? null : table.Substring(0, dot).Trim('[', ']', '"');
            string name = table.Substring(dot + 1).Trim('[', ']', '"');
            if (schema == null && Type != DatabaseType.Access)
                schema = SimpleSelect(Type == DatabaseType.PostgreSql ? "SELECT current_schema()" : "SELECT SCHEMA_NAME()",
                    r => r.Read() ? Convert.ToString(r[0]) : null);
            return Connection.GetSchema("Tables").Rows.Cast<DataRow>().Any(r =>
                string.Equals(Convert.ToString(r["TABLE_NAME"]), name, StringComparison.OrdinalIgnoreCase)
                && (schema == null || string.Equals(Convert.ToString(r["TABLE_SCHEMA"]), schema, StringComparison.OrdinalIgnoreCase)));
        }

        public T SimpleSelect<T>(string sql, Func<DbDataReader, T> read) => SimpleSelect(sql, null, read);

        public T SimpleSelect<T>(string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read)
        {
            using (var cmd = Command(sql, parameters))
            using (var reader = cmd.ExecuteReader())
                return read(reader);
        }

        /// <summary>Runs a changing statement that returns rows (RETURNING / OUTPUT) and keeps the count it touched.</summary>
        public T NonQuerySelect<T>(string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read)
        {
            using (var cmd = Command(sql, parameters))
            using (var reader = cmd.ExecuteReader())
            {
                T result = read(reader);
                reader.Close();
                LastAffectedRows = reader.RecordsAffected;
                return result;
            }
        }

        public bool SelectRows(string field, string table)
        {
            try
            {
                _rows = Query("SELECT " + field + " FROM " + table);
                _rows.TableName = table;
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }

        public void BindViewTable(DataView view) => view.Table = _rows;

        /// <summary>
        /// The number of the estimate folder with that id (table ESTIMATE_FOLDER: ID, FOLDER); null when there is none.
        /// The program's own folder and record tables are not in the repository.
        /// </summary>
        public int? TryGetFolder(Guid id) => SimpleSelect("SELECT FOLDER FROM ESTIMATE_FOLDER WHERE ID = @id",
            new Dictionary<string, object> { { "id", id } }, r => r.Read() && !r.IsDBNull(0) ? Convert.ToInt32(r[0]) : (int?)null);

        /// <summary>Writes an estimate record into the table named by its type: the folder (column FOLDER) and the values by name.</summary>
        public void InsertEstimateRecord(int? folder, string type, Dictionary<string, object> values)
        {
            var row = new Dictionary<string, object>(values) { ["FOLDER"] = folder }.ToList();
            string sql = "INSERT INTO " + SqlDialect.Name(Type, type) + " (" + string.Join(", ", row.Select(v => SqlDialect.Name(Type, v.Key)))
                + ") VALUES (" + string.Join(", ", row.Select((v, i) => "@v" + i)) + ")";
            using (var cmd = Command(sql, row.Select((v, i) => new { v.Value, i }).ToDictionary(v => "v" + v.i, v => v.Value)))
                LastAffectedRows = cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Makes in the database what the description holds and it lacks: schemas, tables with their
        /// indexes, and views.
        /// </summary>
        public void CreateStructure(IDatabaseStructure structure)
        {
            if (Type != DatabaseType.Access)
                foreach (var schema in structure.Tables.Select(t => t.SchemaName).Where(s => s != null).Distinct())
                    Execute(SqlDialect.CreateSchema(Type, schema));
            foreach (var table in structure.Tables)
            {
                if (HasTable(table.SchemaName == null ? table.Name : table.SchemaName + "." + table.Name))
                    continue;
                Execute(SqlDialect.CreateTable(Type, table));
                foreach (var index in table.Indexes)
                    Execute(SqlDialect.CreateIndex(Type, table, index));
            }
            foreach (var view in structure.Views)
                if (Type == DatabaseType.PostgreSql || !HasTable(view.Name))
                    Execute(SqlDialect.CreateView(Type, view));
        }

        public void Dispose() => Connection.Dispose();
    }
}
