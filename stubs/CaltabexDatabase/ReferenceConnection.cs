// Stands in for the missing CaltabexDatabase library: a connection to a reference database (saucer). Its cache
// lives as long as the connection (FastAction) or is shared by every session-time connection to the same saucer
// (SessionTime). Each query opens a pooled PostgreSQL connection from ConnectionString (a setting) and reads
// the rows into objects, column by column into the same-named properties.
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace CaltabexDatabase
{
    public class ReferenceConnection : IDisposable
    {
        public enum CachingTime
        {
            FastAction,
            SessionTime
        }

        private static readonly Dictionary<Guid, UserCache> Sessions = new Dictionary<Guid, UserCache>();

        /// <summary>The reference databases' PostgreSQL connection string.</summary>
        public static string ConnectionString { get; set; }

        public ReferenceConnection(Guid saucer, CachingTime caching)
        {
            if (caching == CachingTime.FastAction)
                CurrentCache = new UserCache();
            else
                lock (Sessions)
                    if (!Sessions.TryGetValue(saucer, out var cache))
                        Sessions[saucer] = CurrentCache = new UserCache();
                    else
                        CurrentCache = cache;
        }

        public UserCache CurrentCache { get; }

        /// <summary>Runs the SQL with the values as parameters @p0, @p1...</summary>
        public List<T> Select<T>(string sql, params object[] values) where T : new()
        {
            var properties = typeof(T).GetProperties().Where(p => p.CanWrite).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            var rows = new List<T>();
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new T();
                        for (int c = 0; c < reader.FieldCount; c++)
                            if (!reader.IsDBNull(c) && properties.TryGetValue(reader.GetName(c), out var property))
                                property.SetValue(row, Convert.ChangeType(reader.GetValue(c),
                                    Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public void Dispose()
        {
        }
    }
}
