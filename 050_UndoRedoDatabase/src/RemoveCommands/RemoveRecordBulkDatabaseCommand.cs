/*
 * Removes one batch of records, all from a single table, and adds them back on undo. It works by
 * handing bulk delete or add operations to the shared DatabaseCommandList instead of running them
 * itself. Redo walks the batch's PreviousId chain from its head, raising the progress value at each
 * step, and queues the deletes of the steps from the chain's tail back to its head, so no record is
 * deleted while another still names it as its PreviousId; then it queues one more bulk delete of the
 * whole batch for the records the walk did not reach. Undo queues a bulk add of
 * the same records and gives the table's command type its undo/redo data. DatabaseCommandList
 * reaches this command through SetDatabaseCommandList, which the list classes below call on each
 * child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Estimate.Delete;
using CaltabexDatabase.Postgresql.Estimate.Insert;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase.Helper;
using UndoRedoDatabase.RemoveCommands.Helper;

namespace UndoRedoDatabase.RemoveCommands
{
    public class RemoveRecordBulkDatabaseCommand : UndoRedoDatabaseCommand<NpgsqlTransaction> //Those command store everything
    {
        //You are deleting the whole record so undoing it will add all record of the thing
        
        private readonly Guid _redoId;
        /// <summary>
        /// _redoId and _undoId are fixed, and AddRecordBulkDatabaseCommand uses the same pair, so
        /// both commands return an equal UndoRedoCommandType from CommandType.
        /// </summary>
        private readonly Guid _undoId;
        /// <summary>
        /// _records may be a deferred projection, since RemoveRecordBulkDatabaseCommandList passes
        /// a Select over its batch list; Redo and Undo enumerate it several times and re-run that
        /// projection each time.
        /// </summary>
        private IEnumerable<IEstimateRecord> _records;
        /// <summary>
        /// _recordIds decides which records take part in the chain walk in Redo and sets the size
        /// of each progress step.
        /// </summary>
        private ICollection<Guid> _recordIds;
        private readonly string _tableName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoveRecordBulkDatabaseCommand(IEnumerable<IEstimateRecord> records, ICollection<Guid> recordIds, string tableName) : base(3) //ID
        {
            _redoId = new Guid("21538587-4450-4bf1-bcce-fcced58edf8d");
            _undoId = new Guid("2cd747bb-b773-4bf7-8af9-a65da4729845");
            _records = records;
            _tableName = tableName;
            _recordIds = recordIds;
        }


        /// <summary>
        /// Command Hierarchy:
        /// Act
        /// SubAct
        /// Component
        /// SubComponent
        /// Resource
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
            // The ids already taken by the walk: a pass takes every record whose PreviousId is
            // null or among them.
            var takenIds = new HashSet<Guid>();
            var steps = new Stack<Action>();
            // Maps each record Id to its PreviousId; ToDictionary throws ArgumentException if two
            // records in the batch share an Id.
            Dictionary<Guid, Guid?> previousIds = _records
                                                  .Select(record => new NextParentRecordIds(record))
                                                  .ToDictionary(record => record.Id, record => record.PreviousId);

            // Only ids listed in _recordIds stay in the map that the walk consumes.
            previousIds = previousIds.Where(previousIdPair => _recordIds.Contains(previousIdPair.Key)).ToDictionary(pid => pid.Key, pid => pid.Value);

            // The walk starts from the chain heads: the first pass takes the records with no
            // PreviousId, and each later pass those whose PreviousId an earlier pass took. With A
            // (no previous), B (after A), C (after B) and X (no previous), the passes take A and X,
            // then B, then C, and the map is empty; records sharing a predecessor are taken in one
            // pass. The counter allows Count + 1 passes, so entries that can't be reached from a
            // head with a null PreviousId stay put, and the loop ends by count.
            for (var i = previousIds.Keys.Count;
                i >= 0 && previousIds.Keys.Count > 0;
                i--)
            {
                // ToList copies the matches, so removing them from previousIds below doesn't
                // disturb the enumeration.
                var toDelete = previousIds.Where(previousId => !previousId.Value.HasValue || takenIds.Contains(previousId.Value.Value)).ToList();
                foreach (var keyValuePair in toDelete)
                {
                    previousIds.Remove(keyValuePair.Key);
                    takenIds.Add(keyValuePair.Key);

                    var undoRedoDictionary = new Dictionary<string, dynamic>();
                    // Only the record of this step is deleted. ToArray runs the projection at once,
                    // so undoRedoDictionary already holds its UndoRedoProperties when the check
                    // below reads it.
                    var deleteRecordCommandInfos = _records.Where(rcrd => rcrd.Id == keyValuePair.Key).Select(rcrd =>
                    {
                        var recordCommandInfo = new DeleteRecordCommandInfo(rcrd, _tableName);
                        if (undoRedoDictionary.Count <= 0) undoRedoDictionary = recordCommandInfo.UndoRedoProperties;
                        return recordCommandInfo;
                    }).ToArray();

                    // Adds 100 / _recordIds.Count per step, for example 0.5 for a batch of 200.
                    // The body only runs while previousIds is non-empty, and its keys come from
                    // _recordIds, so the count is at least 1.
                    DatabaseCommandList.ChangeRecordData.Percent += Convert.ToDouble(100.0m * (1.0m / _recordIds.Count));

                    steps.Push(_tableName.GetCommandType().Redo);
                    steps.Push(new DeleteRecordBulkCommand(deleteRecordCommandInfos).Redo);
                    if (undoRedoDictionary.Count > 0) _tableName.GetCommandType().SendData(undoRedoDictionary);
                }
            }
            // The stack gives the last step first: the tail of the chain is deleted before its head.
            foreach (var step in steps)
                DatabaseCommandList.AddRecordCommand(step);

            var ids = _records.Select(record => record.Id).ToList();
            // After the walk, one more bulk delete of the whole batch is queued, with the progress
            // display hidden and its log set to the record count formatted with group separators.
            if (ids.Any())
            {
                var records = _records.ToList();
                DatabaseCommandList.ChangeRecordData.Visible = false;
                DatabaseCommandList.ChangeRecordData.Log = records.Count.ToString("N0");
                DatabaseCommandList.AddRecordCommand(new DeleteRecordBulkCommand(records, _tableName).Redo);
            }
            // The command type's Redo is called directly here rather than handed to
            // AddRecordCommand like the steps above.
            CommandType().Redo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Undo()
        {
            // Queues a bulk add of every record in the batch, then queues the table's command type
            // Undo and gives it the first non-empty UndoRedoProperties taken from the records'
            // delete infos.
            var addRecordCommandInfos = _records.Select(record => new AddRecordCommandInfo(record, _tableName)).ToArray();
            DatabaseCommandList.AddRecordCommand(new AddRecordBulkCommand(addRecordCommandInfos).Redo);
            
            //Set Redo data
            var undoRedoDictionary = new Dictionary<string, dynamic>();
            var deleteRecordCommandInfos = _records.Select(rcrd =>
            {
                var recordCommandInfo = new DeleteRecordCommandInfo(rcrd, _tableName);
                if (undoRedoDictionary.Count <= 0) undoRedoDictionary = recordCommandInfo.UndoRedoProperties;
                return recordCommandInfo;
            }).ToArray();
            DatabaseCommandList.AddRecordCommand(_tableName.GetCommandType().Undo);
            if (undoRedoDictionary.Count > 0) _tableName.GetCommandType().SetUndoRedoDataRaw(undoRedoDictionary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override UndoRedoCommandType CommandType()
        {
            return new UndoRedoCommandType(_redoId, _undoId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveAllActCommands()
        {
        }
    }
}
