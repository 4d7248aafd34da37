// Test helpers for 050_UndoRedoDatabase: the test database, and SQL run in a list's transaction.
using System;
using System.Collections.Generic;
using Npgsql;
using UndoRedoDatabase;
using Xunit;

namespace Enterprise.Tests
{
    static class UndoRedoDb
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
            ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";

        public static void Execute(UndoRedoDatabaseCommandList list, string sql)
        {
            new NpgsqlCommand(sql, list.GetConnection(), list.GetTransaction()).ExecuteNonQuery();
        }

        /// <summary>Waits for the list's commands, then reads the first column of the rows.</summary>
        public static List<string> Select(UndoRedoDatabaseCommandList list, string sql)
        {
            Assert.True(list.Synchronize());
            var values = new List<string>();
            using (var reader = new NpgsqlCommand(sql, list.GetConnection(), list.GetTransaction()).ExecuteReader())
                while (reader.Read())
                    values.Add(Convert.ToString(reader[0]));
            return values;
        }
    }
}
