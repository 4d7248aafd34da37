// Stands in for the missing CaltabexDatabase.Postgresql library: a session that runs SQL in a salepoint.
// While it is open it is the current session of its thread: the bulk record commands, which are
// handed no connection, work in it (or, with none open, in the program's database).
using System;
using System.Collections.Generic;
using Npgsql;

namespace CaltabexDatabase.Postgresql.Mapping
{
    public class CnpDatabaseSession : IDisposable
    {
        [ThreadStatic]
        private static CnpDatabaseSession _current;

        private readonly Salepoint _salepoint;
        private readonly CnpDatabaseSession _previous;

        public CnpDatabaseSession(Salepoint salepoint)
        {
            _salepoint = salepoint;
            _previous = _current;
            _current = this;
        }

        /// <summary>
        /// Runs the work in the current session of the thread, or in a session of its own on the
        /// program's database.
        /// </summary>
        internal static void Run(Action<CnpDatabaseSession> work)
        {
            if (_current != null)
            {
                work(_current);
                return;
            }
            using (var session = new CnpDatabaseSession(PostgresqlDatabase.ProcessDispatcher.GetDatabaseSalepoint(PostgresqlDatabase.ProductionDb)))
                work(session);
        }

        internal int Execute(string sql, IList<object> values)
        {
            using (var command = CreateCommand(sql, values))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The rows the query gives; the names of its columns go into columnNames when it is given.
        /// </summary>
        internal List<object[]> Select(string sql, IList<object> values, List<string> columnNames = null)
        {
            var rows = new List<object[]>();
            using (var command = CreateCommand(sql, values))
            using (var reader = command.ExecuteReader())
            {
                for (var i = 0; columnNames != null && i < reader.FieldCount; i++)
                    columnNames.Add(reader.GetName(i));
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private NpgsqlCommand CreateCommand(string sql, IList<object> values)
        {
            var command = new NpgsqlCommand(sql, _salepoint.Connection, _salepoint.Transaction);
            for (var i = 0; i < values.Count; i++)
                command.Parameters.AddWithValue("p" + i, values[i] is Enum kind ? Convert.ToInt32(kind) : values[i] ?? DBNull.Value);
            return command;
        }

        public void Dispose()
        {
            _current = _previous;
            if (_salepoint.OwnsConnection)
                _salepoint.Connection.Close();
        }
    }
}
