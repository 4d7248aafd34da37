// The joint selects of all the rows of one act or of several (missing from the first commit;
// CaltabexDatabase.DatabaseCommands), from which RemoveActRecordBulkDatabaseCommandList takes its five
// commands. They hand back this assembly's RemoveRecordBulkDatabaseCommand, so they are built here, in
// the assembly whose types they need: in the database library they would need this assembly, which
// needs that library. The act's own row is read by its Id, the rows under it by their ActId column;
// each table's rows are read when its command first runs, in the session of the list's transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql;
using CaltabexDatabase.Postgresql.Estimate.Select;
using UndoRedoDatabase.RemoveCommands;

namespace CaltabexDatabase.DatabaseCommands
{
    public class ActComponentsAllCommand : ActComponentsAllManyCommand
    {
        public ActComponentsAllCommand(Guid actId, bool includeAct)
            : base(new[] { actId }, includeAct)
        {
        }
    }

    public class ActComponentsAllManyCommand
    {
        /// <param name="includeAct">True: the rows of the acts themselves too, not only those under them</param>
        public ActComponentsAllManyCommand(ICollection<Guid> actIds, bool includeAct)
        {
            ActCommand = Command(UnrevealedFieldCompletedCommand.Act, "Id", includeAct ? actIds : new Guid[0]);
            SubActCommand = Command(UnrevealedFieldCompletedCommand.SubAct, "ActId", actIds);
            ComponentCommand = Command(UnrevealedFieldCompletedCommand.Component, "ActId", actIds);
            SubComponentCommand = Command(UnrevealedFieldCompletedCommand.SubComponent, "ActId", actIds);
            ResourceCommand = Command(UnrevealedFieldCompletedCommand.Resource, "ActId", actIds);
        }

        public RemoveRecordBulkDatabaseCommand ActCommand { get; private set; }

        public RemoveRecordBulkDatabaseCommand SubActCommand { get; private set; }

        public RemoveRecordBulkDatabaseCommand ComponentCommand { get; private set; }

        public RemoveRecordBulkDatabaseCommand SubComponentCommand { get; private set; }

        public RemoveRecordBulkDatabaseCommand ResourceCommand { get; private set; }

        private static RemoveRecordBulkDatabaseCommand Command(ClassTable table, string column, ICollection<Guid> actIds)
        {
            var ids = new List<Guid>();
            return new RemoveRecordBulkDatabaseCommand(new ActRows(table.TableName, column, actIds, ids), ids, table.TableName);
        }

        /// <summary>
        /// The rows of one table, read once, when first enumerated; their ids go into the list the
        /// command was given with them (its Redo enumerates the rows before it reads the ids).
        /// </summary>
        private sealed class ActRows : IEnumerable<IEstimateRecord>
        {
            private readonly string _tableName;
            private readonly string _column;
            private readonly ICollection<Guid> _actIds;
            private readonly List<Guid> _ids;
            private List<IEstimateRecord> _rows;

            public ActRows(string tableName, string column, ICollection<Guid> actIds, List<Guid> ids)
            {
                _tableName = tableName;
                _column = column;
                _actIds = actIds;
                _ids = ids;
            }

            public IEnumerator<IEstimateRecord> GetEnumerator()
            {
                if (_rows == null)
                {
                    _rows = TableRecord.Select(_tableName, _column, _actIds);
                    _ids.AddRange(_rows.Select(row => row.Id));
                }
                return _rows.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
