// Runs a batch that a SQL builder has collected (missing from the first commit; LanreNia.Helpers).
using Npgsql;

namespace LanreNia.Helpers
{
    internal static class SqlExecuteHelper
    {
        /// <summary>
        /// Runs the command on its connection, opening the connection when it is closed, and
        /// returns the number of rows the batch changed (-1 when no statement changed rows).
        /// </summary>
        public static int ExecuteNonQuery(NpgsqlCommand command)
        {
            using (command)
            {
                if (command.Connection.State == System.Data.ConnectionState.Closed)
                    command.Connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
