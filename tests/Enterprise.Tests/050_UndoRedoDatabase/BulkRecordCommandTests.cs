// Tests of the bulk record commands of 050_UndoRedoDatabase against PostgreSQL: add, remove, update
// and replace of rows, each undone and (for add and remove) redone through the command list; a macro
// of them; the removal of acts with their rows.
using System;
using System.Linq;
using ArosCore.Interfaces.Records;
using Npgsql;
using UndoRedoCore;
using CaltabexDatabase.Postgresql.Estimate.Delete;
using CaltabexDatabase.Postgresql.Estimate.Insert;
using UndoRedoDatabase;
using UndoRedoDatabase.AddCommands;
using UndoRedoDatabase.RemoveCommands;
using UndoRedoDatabase.ReplaceCommands;
using UndoRedoDatabase.UpdateCommands;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Every test builds its tables as TEMP tables in the list's own transaction, so nothing
    /// outlives the test and every command sees the rows the test inserted.
    /// </summary>
    public class BulkRecordCommandTests
    {
        /// <summary>
        /// ResourceRecord is the smallest IEstimateRecord these commands accept; TableName is
        /// settable so the same record can stand for rows of another table, as in the replace test.
        /// </summary>
        public class ResourceRecord : IEstimateRecord
        {
            public Guid Id { get; set; }
            public string TableName { get; set; } = "Resource";
            public Guid VolumeTableId { get; set; }
            public Guid? PreviousId { get; set; }
            public string Name { get; set; }
            public System.Collections.Generic.IList<IEstimateRecord> ArticleList { get { return null; } }
        }

        /// <summary>
        /// Volume is shared by every record the tests build, so all rows belong to one volume.
        /// </summary>
        static readonly Guid Volume = Guid.NewGuid();

        /// <summary>
        /// A new Id each call; passing a previous record links the row to it through PreviousId, so
        /// Record("c", Record("b", a)) forms the chain a, b, c.
        /// </summary>
        static ResourceRecord Record(string name, ResourceRecord previous = null)
        {
            return new ResourceRecord { Id = Guid.NewGuid(), VolumeTableId = Volume, Name = name, PreviousId = previous?.Id };
        }

        /// <summary>A list whose transaction holds a table of the rows' kind (Resource unless named) with the given rows.</summary>
        static UndoRedoDatabaseCommandList NewList(params ResourceRecord[] rows)
        {
            var list = new UndoRedoDatabaseCommandList(UndoRedoDb.ConnectionString);
            // The table is named after the first row's TableName, so all rows passed together must
            // belong to one table; with no rows it is "Resource".
            var table = rows.Length > 0 ? rows[0].TableName : "Resource";
            // PreviousId references the same table, so a row cannot be inserted before its
            // predecessor and a predecessor cannot be deleted while a row still points at it; this
            // is what makes the bulk commands' ordering visible in the tests.
            UndoRedoDb.Execute(list, "CREATE TEMP TABLE \"" + table + "\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, " +
                                     "\"PreviousId\" uuid REFERENCES \"" + table + "\" (\"Id\"), \"Name\" text)");
            // Rows are inserted in the order given, so callers must list each predecessor before
            // the rows that follow it; a null PreviousId or Name becomes SQL NULL.
            foreach (var row in rows)
                UndoRedoDb.Execute(list, string.Format("INSERT INTO \"{0}\" VALUES ('{1}', '{2}', {3}, {4})", table, row.Id, row.VolumeTableId,
                    row.PreviousId.HasValue ? "'" + row.PreviousId + "'" : "NULL", row.Name == null ? "NULL" : "'" + row.Name + "'"));
            return list;
        }

        static string Names(UndoRedoDatabaseCommandList list, string table = "Resource")
        {
            // Names come back sorted and comma-joined; a NULL name reads as an empty string and
            // sorts last, so the rows "old" and NULL give "old,".
            return string.Join(",", UndoRedoDb.Select(list, "SELECT \"Name\" FROM \"" + table + "\" ORDER BY \"Name\""));
        }

        [Fact]
        public void BulkAddInsertsLinkedRecordsAfterTheirPredecessorsAndUndoRemovesThem()
        {
            var a = Record("a");
            var b = Record("b", a);
            var c = Record("c", b);
            var d = Record("d");
            var e = Record("e", a);
            using (var list = NewList())
            {
                // a and d share no predecessor, b and e share a; a given twice is inserted once.
                list.Add(new AddRecordBulkCollectionDatabaseCommandList(new[] { c, e, b, a, d, a }.Select(r => new AddRecordCommandInfo(r, r.TableName))), true);
                // Given c, e, b, a, d, a, a plain insert in that order would break the PreviousId
                // reference, and a second a would break the primary key; the five rows show that a
                // went in once and before b and e, and b before c.
                Assert.Equal("a,b,c,d,e", Names(list));

                // Undo has to delete c before b and b and e before a for the references to allow
                // it; the empty result shows all five went.
                list.Undo();
                Assert.Equal("", Names(list));

                list.Redo();
                Assert.Equal("a,b,c,d,e", Names(list));
            }
        }

        [Fact]
        public void BulkRemoveDeletesAChainTailFirstAndUndoAddsItBack()
        {
            var a = Record("a");
            var b = Record("b", a);
            var c = Record("c", b);
            var x = Record("x");
            // d is in the table but not in the batch, so it must survive the removal.
            using (var list = NewList(a, b, c, Record("d"), x))
            {
                // Two chain heads in one batch: a (before b and c) and x.
                list.Add(new RemoveRecordBulkDatabaseCommandList(new IEstimateRecord[] { a, b, c, x }), true);
                // Only d is left, so a, b, c and x were all deleted, which the references allow
                // only with c before b before a.
                Assert.Equal("d", Names(list));

                list.Undo();
                Assert.Equal("a,b,c,d,x", Names(list));

                list.Redo();
                Assert.Equal("d", Names(list));
            }
        }

        [Fact]
        public void BulkUpdateWritesNewValuesAndUndoRestoresTheOldOnesNullIncluded()
        {
            // a starts with a NULL name, so the undo must write a NULL back rather than skip the
            // column.
            var a = Record(null);
            var b = Record("old");
            using (var list = NewList(a, b))
            {
                // The third record is in no row, so it changes nothing.
                list.Add(new UpdateRecordBulkDatabaseCommandList(new[] { new ResourceRecord { Id = a.Id, VolumeTableId = Volume, Name = "x" },
                    new ResourceRecord { Id = b.Id, VolumeTableId = Volume, Name = "y" }, Record("z") }), true);
                // Record("z") has an Id matching no row, so only a and b change, to x and y.
                Assert.Equal("x,y", Names(list));

                list.Undo();
                // b is back to "old" and a back to NULL, shown as the empty entry after the comma.
                Assert.Equal("old,", Names(list));
            }
        }

        [Fact]
        public void ReplaceRemovesUpdatesAndAddsAsOneStepInATableOutsideTheActTables()
        {
            var a = Record("a");
            var b = Record("b");
            var c = Record("c");
            // Setting TableName to "Price" makes NewList create a "Price" table instead of
            // "Resource".
            foreach (var record in new[] { a, b, c })
                record.TableName = "Price";
            using (var list = NewList(a, b))
            {
                // A single command removes a, renames b to b2 and adds c.
                list.Add(new ReplaceRecordDatabaseCommandList(new[] { new RemoveRecordCommandInfo(a, a.TableName) },
                    new[] { new ResourceRecord { Id = b.Id, VolumeTableId = Volume, Name = "b2", TableName = "Price" } },
                    new[] { new AddRecordCommandInfo(c, c.TableName) }), true);
                Assert.Equal("b2,c", Names(list, "Price"));

                list.Undo();
                // One Undo undoes all three parts: a is back, b has its old name and c is gone.
                Assert.Equal("a,b", Names(list, "Price"));
            }
        }

        [Fact]
        public void MacroOfBulkCommandsRunsAndRevertsAsOneStep()
        {
            var a = Record("a");
            using (var list = NewList(a))
            {
                // The macro collects both bulk commands so the list stores them as one history
                // entry.
                var macro = new MacroDatabaseUndoRedoCommand<NpgsqlTransaction>();
                var b = Record("b");
                macro.Add(new AddRecordBulkCollectionDatabaseCommandList(new[] { new AddRecordCommandInfo(b, "Resource") }));
                // The update of the row the macro adds runs after the add.
                macro.Add(new UpdateRecordBulkDatabaseCommandList(new[] { new ResourceRecord { Id = a.Id, VolumeTableId = Volume, Name = "a2" },
                    new ResourceRecord { Id = b.Id, VolumeTableId = Volume, Name = "b2" } }));

                // The add and the update go into the list together; the update's row for b only
                // exists because the add ran first.
                list.Add(macro, true);
                Assert.Equal("a2,b2", Names(list));

                list.Undo();
                // A single Undo leaves only a with its old name, so both commands in the macro
                // were reverted.
                Assert.Equal("a", Names(list));
            }
        }

        [Fact]
        public void RemovingActsRemovesTheirRowsChildrenFirstAndUndoAddsThemBack()
        {
            Guid act1 = Guid.NewGuid(), act2 = Guid.NewGuid(), subAct1 = Guid.NewGuid();
            using (var list = new UndoRedoDatabaseCommandList(UndoRedoDb.ConnectionString))
            {
                // Act is the parent table; each of the four child tables references it through
                // ActId and itself through PreviousId, so an act's row can only go after all its
                // children.
                UndoRedoDb.Execute(list, "CREATE TEMP TABLE \"Act\" (\"Id\" uuid PRIMARY KEY)");
                foreach (var table in new[] { "SubAct", "Component", "SubComponent", "Resource" })
                    UndoRedoDb.Execute(list, "CREATE TEMP TABLE \"" + table + "\" (\"Id\" uuid PRIMARY KEY, \"ActId\" uuid REFERENCES \"Act\" (\"Id\"), " +
                                             "\"PreviousId\" uuid REFERENCES \"" + table + "\" (\"Id\"))");
                // act1 gets two SubAct rows, the second chained after subAct1, one Component and
                // one Resource; act2 gets one SubAct; SubComponent stays empty.
                UndoRedoDb.Execute(list, string.Format("INSERT INTO \"Act\" VALUES ('{0}'), ('{1}');" +
                    "INSERT INTO \"SubAct\" VALUES ('{2}', '{0}', NULL), ('{3}', '{0}', '{2}'), ('{4}', '{1}', NULL);" +
                    "INSERT INTO \"Component\" VALUES ('{5}', '{0}', NULL); INSERT INTO \"Resource\" VALUES ('{6}', '{0}', NULL)",
                    act1, act2, subAct1, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid()));
                // The five counts are joined into one string in the order Act, SubAct, Component,
                // SubComponent, Resource, so "23101" means 2 acts, 3 sub-acts, 1 component, 0
                // sub-components and 1 resource.
                Func<string> counts = () => string.Join(",", UndoRedoDb.Select(list, "SELECT (SELECT count(*) FROM \"Act\") || '' || (SELECT count(*) FROM \"SubAct\") || " +
                    "(SELECT count(*) FROM \"Component\") || (SELECT count(*) FROM \"SubComponent\") || (SELECT count(*) FROM \"Resource\")"));

                list.Add(new RemoveActRecordBulkDatabaseCommandList(act1), true);
                // "11000" leaves only act2 and its one SubAct: act1 went with its two sub-acts,
                // its component and its resource.
                Assert.Equal("11000", counts());

                list.Undo();
                Assert.Equal("23101", counts());

                // An act that is not there removes nothing.
                list.Add(new RemoveActRecordBulkDatabaseCommandList(new[] { act1, act2, Guid.NewGuid() }), true);
                // Both acts and all their rows are gone; the unknown Guid changes nothing.
                Assert.Equal("00000", counts());
            }
        }
    }
}
