// Tests of the bulk record commands of 050_UndoRedoDatabase against PostgreSQL: add, remove, update
// and replace of Resource rows, each undone and (for add) redone through the command list.
using System;
using System.Linq;
using ArosCore.Interfaces.Records;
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
    public class BulkRecordCommandTests
    {
        public class ResourceRecord : IEstimateRecord
        {
            public Guid Id { get; set; }
            public string TableName { get { return "Resource"; } }
            public Guid VolumeTableId { get; set; }
            public Guid? PreviousId { get; set; }
            public string Name { get; set; }
            public System.Collections.Generic.IList<IEstimateRecord> ArticleList { get { return null; } }
        }

        static readonly Guid Volume = Guid.NewGuid();

        static ResourceRecord Record(string name, ResourceRecord previous = null)
        {
            return new ResourceRecord { Id = Guid.NewGuid(), VolumeTableId = Volume, Name = name, PreviousId = previous?.Id };
        }

        /// <summary>A list whose transaction holds a Resource table with the given rows.</summary>
        static UndoRedoDatabaseCommandList NewList(params ResourceRecord[] rows)
        {
            var list = new UndoRedoDatabaseCommandList(UndoRedoDb.ConnectionString);
            UndoRedoDb.Execute(list, "CREATE TEMP TABLE \"Resource\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, " +
                                     "\"PreviousId\" uuid REFERENCES \"Resource\" (\"Id\"), \"Name\" text)");
            foreach (var row in rows)
                UndoRedoDb.Execute(list, string.Format("INSERT INTO \"Resource\" VALUES ('{0}', '{1}', NULL, '{2}')", row.Id, row.VolumeTableId, row.Name));
            return list;
        }

        static string Names(UndoRedoDatabaseCommandList list)
        {
            return string.Join(",", UndoRedoDb.Select(list, "SELECT \"Name\" FROM \"Resource\" ORDER BY \"Name\""));
        }

        [Fact]
        public void BulkAddInsertsLinkedRecordsAfterTheirPredecessorsAndUndoRemovesThem()
        {
            var a = Record("a");
            var b = Record("b", a);
            var c = Record("c", b);
            using (var list = NewList())
            {
                list.Add(new AddRecordBulkCollectionDatabaseCommandList(new[] { c, b, a }.Select(r => new AddRecordCommandInfo(r, r.TableName))), true);
                Assert.Equal("a,b,c", Names(list));

                list.Undo();
                Assert.Equal("", Names(list));

                list.Redo();
                Assert.Equal("a,b,c", Names(list));
            }
        }

        [Fact]
        public void BulkRemoveDeletesTheRecordsAndUndoAddsThemBack()
        {
            var a = Record("a");
            var b = Record("b");
            using (var list = NewList(a, b, Record("c")))
            {
                list.Add(new RemoveRecordBulkDatabaseCommandList(new IEstimateRecord[] { a, b }), true);
                Assert.Equal("c", Names(list));

                list.Undo();
                Assert.Equal("a,b,c", Names(list));
            }
        }

        [Fact]
        public void BulkUpdateWritesNewValuesAndUndoRestoresTheOldOnes()
        {
            var a = Record("old");
            using (var list = NewList(a))
            {
                list.Add(new UpdateRecordBulkDatabaseCommandList(new[] { new ResourceRecord { Id = a.Id, VolumeTableId = Volume, Name = "new" } }), true);
                Assert.Equal("new", Names(list));

                list.Undo();
                Assert.Equal("old", Names(list));
            }
        }

        [Fact]
        public void ReplaceRemovesUpdatesAndAddsAsOneStep()
        {
            var a = Record("a");
            var b = Record("b");
            var c = Record("c");
            using (var list = NewList(a, b))
            {
                list.Add(new ReplaceRecordDatabaseCommandList(new[] { new RemoveRecordCommandInfo(a, a.TableName) },
                    new[] { new ResourceRecord { Id = b.Id, VolumeTableId = Volume, Name = "b2" } },
                    new[] { new AddRecordCommandInfo(c, c.TableName) }), true);
                Assert.Equal("b2,c", Names(list));

                list.Undo();
                Assert.Equal("a,b", Names(list));
            }
        }
    }
}
