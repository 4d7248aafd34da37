/*
 * Splits a set of removals into RemoveRecordBulkDatabaseCommand batches of at most 200 records,
 * one table at a time, and runs them as a single command. Either constructor groups its input by
 * table name and cuts each group's ids into consecutive slices. SetDatabaseCommandList passes the
 * shared command list down to every batch. Redo hands each batch's Redo to that list in creation
 * order, followed by this list's own Null command type; Undo hands over each batch's Undo in
 * reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Estimate.Delete;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase.Helper;

namespace UndoRedoDatabase.RemoveCommands
{
    public class RemoveRecordBulkDatabaseCommandList : UndoRedoDatabaseCommand<NpgsqlTransaction> //Those command store everything
    {
        //You are deleting the whole record so undoing it will add all record of the thing

        List<RemoveRecordBulkDatabaseCommand> _commandList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoveRecordBulkDatabaseCommandList(IEnumerable<RemoveRecordCommandInfo> records, bool hasDifferentParent = true) : base(3) //ID
        {
            // GroupBy keeps the order in which table names first appear, so all batches of one
            // table are created together, in input order.
            _commandList = records.GroupBy(record => record.TableName).Select(record =>
            {
                var recordCommandList = record.ToList();
                var recordIds = recordCommandList.Select(item => item.Record.Id).ToList();

                int length = 200;

                // 450 ids give 450 / 200 + 1 = 3 batches of 200, 200 and 50. 400 ids also give 3
                // batches, the last with no ids.
                var listLength = recordIds.Count / length + 1; //One last batch

                var returnList = new List<RemoveRecordBulkDatabaseCommand>();

                for (int i = 0; i < listLength; ++i)
                {
                    // takeAmount is the smaller of 200 and the ids left after i * 200, so GetRange
                    // never reads past the end of the list.
                    var takeAmount = length > recordIds.Count - (i * length) ? recordIds.Count - (i * length) : length;
                    var subRecordIdsList = recordIds.GetRange(i * length, takeAmount);
                    // Picks the infos whose record Id is in this slice, in input order; an Id
                    // listed twice in the input is picked once for each copy.
                    var subRecordsList = recordCommandList.Where(recordId => subRecordIdsList.Contains(recordId.Record.Id)).
                        ToList();

                    // record.Key is the table name the whole group shares.
                    var actionToPerform = new RemoveRecordBulkDatabaseCommand(subRecordsList.Select(x => x.Record),
                        subRecordIdsList, record.Key);

                    returnList.Add(actionToPerform);
                }

                return returnList;
            }).SelectMany(x => x).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoveRecordBulkDatabaseCommandList(IEnumerable<IEstimateRecord> records) : base(3)
        {
            // Uses the same batching as the constructor above, but groups the records directly by
            // their own TableName.
            _commandList = records.GroupBy(record => record.TableName).Select(record =>
            {
                var recordIds = record.Select(item => item.Id).ToList();

                int length = 200;

                var listLength = record.Count() / length + 1; //One last batch

                var returnList = new List<RemoveRecordBulkDatabaseCommand>();

                for (int i = 0; i < listLength; ++i)
                {
                    var takeAmount = length > recordIds.Count - (i * length) ? recordIds.Count - (i * length) : length;
                    var subRecordIdsList = recordIds.GetRange(i * length, takeAmount);
                    var subRecordsList = record.Where(recordId => subRecordIdsList.Contains(recordId.Id)).
                        ToList();

                    var actionToPerform = new RemoveRecordBulkDatabaseCommand(subRecordsList, subRecordIdsList,
                        record.First().TableName);

                    returnList.Add(actionToPerform);
                }

                return returnList;
            }).SelectMany(x => x).ToList();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<NpgsqlTransaction> databaseCommandList)
        {
            base.SetDatabaseCommandList(databaseCommandList);
            
            // Every batch gets the same command list, so its queued deletes land in the same place
            // as this list's own entry.
            foreach (var command in _commandList)
            {
                command.SetDatabaseCommandList(databaseCommandList);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
            // Each batch's Redo is handed to AddRecordCommand as a delegate instead of being
            // called here.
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
