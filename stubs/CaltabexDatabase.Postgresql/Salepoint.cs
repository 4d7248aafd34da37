// Stands in for the missing CaltabexDatabase.Postgresql library: the connection, and transaction if any,
// that a database session works in.
using Npgsql;

namespace CaltabexDatabase.Postgresql
{
    public class Salepoint
    {
        /// <summary>
        /// Work in the given transaction, on its connection.
        /// </summary>
        public Salepoint(NpgsqlTransaction transaction)
        {
            Transaction = transaction;
            Connection = transaction.Connection;
        }

        internal Salepoint(NpgsqlConnection connection)
        {
            Connection = connection;
            OwnsConnection = true;
        }

        internal NpgsqlConnection Connection { get; private set; }

        internal NpgsqlTransaction Transaction { get; private set; }

        /// <summary>
        /// True when the salepoint opened the connection itself, so its session closes it.
        /// </summary>
        internal bool OwnsConnection { get; private set; }
    }
}
