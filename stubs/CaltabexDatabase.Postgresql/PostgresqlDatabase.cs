// Stands in for the missing CaltabexDatabase.Postgresql library: the program's own database.
using Npgsql;

namespace CaltabexDatabase.Postgresql
{
    public static class PostgresqlDatabase
    {
        /// <summary>
        /// Connection string of the program's database.
        /// </summary>
        public static string ProductionDb { get; set; }

        public static class ProcessDispatcher
        {
            /// <summary>
            /// A salepoint on a new connection to the database, outside any transaction.
            /// </summary>
            public static Salepoint GetDatabaseSalepoint(string database)
            {
                var connection = new NpgsqlConnection(database);
                connection.Open();
                return new Salepoint(connection);
            }
        }
    }
}
