// Tests of the undo/redo command list of 050_UndoRedoDatabase against PostgreSQL: commands run in
// order in the list's transaction, undo and redo move through the history, the history keeps 20,
// a failing command is reported and rolled back, Close commits, and a lost connection is opened again.
using System;
using System.Threading;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Each test gets its own list on its own connection, with a TEMP table t050 in that list's
    /// transaction.
    /// </summary>
    public class UndoRedoDatabaseCommandListTests
    {
        /// <summary>Inserts its value into t050 on Redo and deletes it on Undo, in the list's transaction.</summary>
        class InsertValueCommand : UndoRedoDatabaseCommand<NpgsqlTransaction>
        {
            readonly int _value;
            public InsertValueCommand(int value) { _value = value; }
            public override void Redo() { Run("INSERT INTO t050 (v) VALUES (@v)"); }
            public override void Undo() { Run("DELETE FROM t050 WHERE v = @v"); }
            void Run(string sql)
            {
                // The command takes its transaction from the list that runs it, so its statements
                // share the list's uncommitted state; _value goes in as a parameter.
                var transaction = DatabaseCommandList.GetTransaction();
                var command = new NpgsqlCommand(sql, transaction.Connection, transaction);
                command.Parameters.AddWithValue("v", _value);
                command.ExecuteNonQuery();
            }
            public override UndoRedoCommandType CommandType() { return UndoRedoCommandType.Null; }
            public override void RemoveAllActCommands() { }
        }

        static UndoRedoDatabaseCommandList NewList()
        {
            var list = new UndoRedoDatabaseCommandList(UndoRedoDb.ConnectionString);
            // The CHECK rejects negative values, which is how the failure test makes
            // InsertValueCommand(-1) fail in the database.
            UndoRedoDb.Execute(list, "CREATE TEMP TABLE t050 (v int CHECK (v >= 0))");
            return list;
        }

        static string Values(UndoRedoDatabaseCommandList list)
        {
            return string.Join(",", UndoRedoDb.Select(list, "SELECT v FROM t050 ORDER BY v"));
        }

        [Fact]
        public void AddUndoRedoRunEachCommandInTheTransaction()
        {
            using (var list = NewList())
            {
                var raisedOutsideLock = 0;
                // Monitor.IsEntered is true only if the current thread holds the list's lock, so
                // each raise counts only when the handler runs without it.
                list.AfterCommandExecutedEvent += count => raisedOutsideLock += Monitor.IsEntered(list) ? 0 : 1;
                Assert.False(list.CanUndo());
                list.Add(new InsertValueCommand(1), true);
                list.Add(new InsertValueCommand(2), true);
                Assert.Equal("1,2", Values(list));

                Assert.True(list.Undo());
                Assert.Equal("1", Values(list));
                Assert.True(list.CanRedo());

                Assert.True(list.Redo());
                Assert.Equal("1,2", Values(list));
                // Four raises, for two Adds, one Undo and one Redo, each made outside the list's
                // lock.
                Assert.Equal(4, raisedOutsideLock);
            }
        }

        [Fact]
        public void HistoryKeepsTwentyAndForgetsTheOldestWithoutUndoingIt()
        {
            using (var list = NewList())
            {
                for (var i = 1; i <= 21; i++)
                    list.Add(new InsertValueCommand(i));
                // Select waits on Synchronize first, so all 21 inserts have run by the time the
                // rows are counted.
                Assert.Equal(21, UndoRedoDb.Select(list, "SELECT v FROM t050").Count);

                // The loop stops after 20 undos; value 1, the oldest, was dropped from the history
                // but its row is still there.
                while (list.CanUndo())
                    list.Undo();
                Assert.Equal("1", Values(list));
            }
        }

        [Fact]
        public void FailingCommandIsReportedRolledBackAndLeavesTheListUsable()
        {
            using (var list = NewList())
            {
                IUndoRedoCommand failed = null;
                // The handler keeps the command it is told about, so the test can check which
                // command failed.
                list.UndoRedoCommandExceptionEvent += (command, isRedo, exception, attempts) => failed = command;
                var failing = new InsertValueCommand(-1);

                list.Add(new InsertValueCommand(1), true);
                list.Add(failing, true);
                list.Add(new InsertValueCommand(3), true);

                // -1 broke the CHECK and was rolled back, yet 3, added after it, still went in.
                Assert.Equal("1,3", Values(list));
                Assert.Same(failing, failed);

                list.Undo();
                Assert.Equal("1", Values(list));
                list.Undo();
                Assert.Equal("", Values(list));
                // Two undos empty the history, so the failed command was never kept in it.
                Assert.False(list.CanUndo());
            }
        }

        [Fact]
        public void CloseCommitsAndALostConnectionIsOpenedAgain()
        {
            // A uniquely named permanent table, not TEMP, so its committed rows can be counted
            // from another connection after the list is gone.
            var table = "t050_" + Guid.NewGuid().ToString("N");
            using (var list = NewList())
            {
                UndoRedoDb.Execute(list, "CREATE TABLE " + table + " (v int); INSERT INTO " + table + " VALUES (1), (2)");
                // The list's server process id, so a second connection can end exactly that
                // session.
                var backend = UndoRedoDb.Select(list, "SELECT pg_backend_pid()")[0];
                using (var other = new NpgsqlConnection(UndoRedoDb.ConnectionString))
                {
                    other.Open();
                    new NpgsqlCommand("SELECT pg_terminate_backend(" + backend + ")", other).ExecuteNonQuery();
                }
                // The command fails on the lost connection; the table went with its transaction.
                list.Add(new InsertValueCommand(1), true);
                // Waits until the list has dealt with the failed command before more SQL runs on
                // the new connection.
                list.Synchronize();
                // Both tables are created again, since the TEMP t050 and the uncommitted permanent
                // table ended with the old session.
                UndoRedoDb.Execute(list, "CREATE TEMP TABLE t050 (v int); CREATE TABLE " + table + " (v int)");
                list.Add(new InsertValueCommand(2), true);
                Assert.Equal("2", Values(list));
                UndoRedoDb.Execute(list, "INSERT INTO " + table + " VALUES (3)");
            }
            // After the using block disposes the list, a new connection sees only the row 3
            // written after the reconnect, so that transaction was committed and rows 1 and 2 were
            // lost.
            using (var connection = new NpgsqlConnection(UndoRedoDb.ConnectionString))
            {
                connection.Open();
                var rows = new NpgsqlCommand("SELECT count(*) FROM " + table, connection).ExecuteScalar();
                // The table is dropped before the assert, so it is removed even when the assert
                // fails; count(*) comes back as a long, hence 1L.
                new NpgsqlCommand("DROP TABLE " + table, connection).ExecuteNonQuery();
                Assert.Equal(1L, rows);
            }
        }
    }
}
