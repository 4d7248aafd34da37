/*
 * Turns a set of add infos into AddRecordBulkDatabaseCommand batches and runs them as a single
 * command. The constructor first files each info by act id, table name, parent id and record id.
 * It then flattens every act's tables into lists and cuts each list into slices of at most 200.
 * SetDatabaseCommandList shares the command list with every batch. Redo hands each batch's Redo to
 * that list, followed by this list's own Null command type; Undo does the same with each batch's
 * Undo, in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CaltabexDatabase.Postgresql.Estimate;
using CaltabexDatabase.Postgresql.Estimate.Insert;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase.Helper;

namespace UndoRedoDatabase.AddCommands
{
    public class AddRecordBulkCollectionDatabaseCommandList : UndoRedoDatabaseCommand<NpgsqlTransaction>
    {
        List<AddRecordBulkDatabaseCommand> _commandList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddRecordBulkCollectionDatabaseCommandList(IEnumerable<AddRecordCommandInfo> addRecordCommandInfos) : base(3)
        {
            // Nesting is act id, then table name, then parent id, then the record's id, then the
            // info; records that share a PreviousId are all kept, and the batch orders them.
            var actRecords = new Dictionary<Guid, Dictionary<string, Dictionary<Guid, Dictionary<MaybeNullGuid, AddRecordCommandInfo>>>>();

            foreach (var addRecordCommandInfo in addRecordCommandInfos)
            {
                // Every Act-table record gets the same empty act id, so all of them land in one
                // group.
                var actId = addRecordCommandInfo.TableName.GetActId(addRecordCommandInfo.Record);
                Dictionary<string, Dictionary<Guid, Dictionary<MaybeNullGuid, AddRecordCommandInfo>>> tableRecords;
                if (!actRecords.TryGetValue(actId, out tableRecords))
                {
                    tableRecords = new Dictionary<string, Dictionary<Guid, Dictionary<MaybeNullGuid, AddRecordCommandInfo>>>();
                    actRecords.Add(actId, tableRecords);
                }

                Dictionary<Guid, Dictionary<MaybeNullGuid, AddRecordCommandInfo>> parentRecords;
                if (!tableRecords.TryGetValue(addRecordCommandInfo.TableName, out parentRecords))
                {
                    parentRecords = new Dictionary<Guid, Dictionary<MaybeNullGuid, AddRecordCommandInfo>>();
                    tableRecords.Add(addRecordCommandInfo.TableName, parentRecords);
                }

                var parentId = new NextParentRecordIds(addRecordCommandInfo).ParentId;
                Dictionary<MaybeNullGuid, AddRecordCommandInfo> records;
                if (!parentRecords.TryGetValue(parentId, out records))
                {
                    records = new Dictionary<MaybeNullGuid, AddRecordCommandInfo>();
                    parentRecords.Add(parentId, records);
                }

                // The indexer replaces instead of adding, so a record given twice is inserted once.
                records[new MaybeNullGuid(addRecordCommandInfo.Id)] = addRecordCommandInfo;
            }

            _commandList = new List<AddRecordBulkDatabaseCommand>();

            // Flattening across acts still keeps each act's tables apart, so no batch mixes acts
            // or tables.
            foreach (var record in actRecords.SelectMany(actList => actList.Value))
            {
                // Joins the records of all parents of one table within one act into a single list
                // before batching.
                var recordCommandList = record.Value.SelectMany(x => x.Value).Select(x => x.Value).ToList();

                int length = 200;

                // 450 records give 450 / 200 + 1 = 3 batches of 200, 200 and 50. 400 records also
                // give 3, the last with takeAmount 0.
                var listLength = recordCommandList.Count / length + 1; //One last batch

                for (int i = 0; i < listLength; ++i)
                {
                    var takeAmount = length > recordCommandList.Count - (i * length) ? recordCommandList.Count - (i * length) : length;

                    var subRecordList = recordCommandList.GetRange(i * length, takeAmount);

                    // Skips that empty last batch, so no command is built for it.
                    if (subRecordList.Count <= 0) continue;
                    // Every info in the batch comes from one table, so the first info's TableName
                    // names it.
                    var actionToPerform = new AddRecordBulkDatabaseCommand(subRecordList, subRecordList.First().TableName);

                    _commandList.Add(actionToPerform);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<NpgsqlTransaction> databaseCommandList)
        {



            base.SetDatabaseCommandList(databaseCommandList);

            foreach (var command in _commandList)
            {
                command.SetDatabaseCommandList(DatabaseCommandList);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
            // Each batch's Redo is handed over as a delegate, in the order the batches were built.
            foreach (var command in _commandList)
            {
                DatabaseCommandList.AddRecordCommand(command.Redo);
            }
            DatabaseCommandList.AddRecordCommand(CommandType().Redo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Undo()
        {
            // Each batch's Undo is handed over in the reverse order of Redo, so later batches are
            // reverted first.
            for (var i = _commandList.Count - 1; i >= 0; i--)
            {
                DatabaseCommandList.AddRecordCommand(_commandList[i].Undo);
            }
            DatabaseCommandList.AddRecordCommand(CommandType().Undo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override UndoRedoCommandType CommandType()
        {
            return UndoRedoCommandType.Null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveAllActCommands()
        {
        }
    }
}
