// Stands in for the missing DaNetAros library: runs a statement on a connection. A closed connection
// is opened for the statement and closed after it, so its connection string may then be changed.
using System;
using System.Collections.Generic;
using System.Data;

namespace DaNetAros
{
    public static class DbConnectionExtensions
    {
        /// <param name="commandType">A System.Data.CommandType value (1 = Text).</param>
        public static DbExecuteResult Execute(this IDbConnection connection, string sql, IDictionary<string, object> parameters = null, int commandType = (int)CommandType.Text)
        {
            bool open = connection.State == ConnectionState.Closed;
            if (open)
                connection.Open();
            try
            {
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.CommandType = (CommandType)commandType;
                    if (parameters != null)
                        foreach (KeyValuePair<string, object> p in parameters)
                        {
                            IDbDataParameter parameter = command.CreateParameter();
                            parameter.ParameterName = p.Key;
                            parameter.Value = p.Value ?? DBNull.Value;
                            command.Parameters.Add(parameter);
                        }
                    return new DbExecuteResult(command.ExecuteNonQuery());
                }
            }
            finally
            {
                if (open)
                    connection.Close();
            }
        }
    }
}
