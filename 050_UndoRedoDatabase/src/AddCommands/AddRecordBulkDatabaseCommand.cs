/*
 * Adds one batch of records, all from a single table, and removes them again on undo. The
 * constructor puts the add infos in an order taken from their PreviousId links and keeps that
 * list. Redo hands one AddRecordBulkCommand for the list to DatabaseCommandList and raises the
 * progress value. Undo queues a bulk delete of the batch, builds comparison data that depends on
 * the table name, queues the table's command type Undo, and passes that data on when it is
 * accepted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Npgsql;
using CaltabexDatabase.Postgresql.Estimate.Insert;
using CaltabexDatabase.Postgresql.Estimate.Delete;
using CaltabexDatabase.Postgresql.Estimate.Select.Act;
using CaltabexDatabase.Postgresql.Estimate.Select.Joint;
using UndoRedoCore;
using ArosCommon;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Estimate;
using UndoRedoDatabase.Helper;

namespace UndoRedoDatabase.AddCommands
{
    public class AddRecordBulkDatabaseCommand : UndoRedoDatabaseCommand<NpgsqlTransaction>
    {
        private readonly Guid _redoId;
        private readonly Guid _undoId;
        private ICollection<AddRecordCommandInfo> _addRecordCommandInfos;
        private readonly string _tableName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddRecordBulkDatabaseCommand(ICollection<AddRecordCommandInfo> addRecordCommandInfos, string tableName) : base(3) //ID
        {
            // The same fixed pair as in RemoveRecordBulkDatabaseCommand, so both commands return
            // an equal command type.
            _redoId = new Guid("21538587-4450-4bf1-bcce-fcced58edf8d");
            _undoId = new Guid("2cd747bb-b773-4bf7-8af9-a65da4729845");

            // A record whose PreviousId is null or outside the batch heads a chain; each record
            // follows the one its PreviousId names, so a predecessor is always inserted first.
            var batchIds = new HashSet<Guid>(addRecordCommandInfos.Select(x => x.Id));
            var nextRecords = addRecordCommandInfos.Where(x => x.PreviousId.HasValue && batchIds.Contains(x.PreviousId.Value)).ToLookup(x => x.PreviousId.Value);
            var chainRecords = new Queue<AddRecordCommandInfo>(addRecordCommandInfos.Where(x => !x.PreviousId.HasValue || !batchIds.Contains(x.PreviousId.Value)));

            var sortedRecordBatch = new List<PreviousRecordIds>(addRecordCommandInfos.Count);

            while (chainRecords.Count > 0)
            {
                var chainRecord = chainRecords.Dequeue();
                sortedRecordBatch.Add(new PreviousRecordIds(chainRecord));
                foreach (var nextRecord in nextRecords[chainRecord.Id])
                    chainRecords.Enqueue(nextRecord);
            }

            // Keeps the entries whose Id is in the batch and maps each back to its
            // AddRecordCommandInfo through Join, which keeps the order of sortedRecordBatch; Redo
            // inserts this ordered list.
            _addRecordCommandInfos = sortedRecordBatch.Where(batch => addRecordCommandInfos.Any(allBatch => batch.Id == allBatch.Id)).Join(addRecordCommandInfos, x => x.Id, s => s.Id, (s, x) => x).ToList();
            _tableName = tableName;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
            // Progress rises by 100 once per batch, unlike removals, which step by 100 divided by
            // the record count.
            DatabaseCommandList.ChangeRecordData.Percent += Convert.ToDouble(100.0m * 1);
            DatabaseCommandList.AddRecordCommand(new AddRecordBulkCommand(_addRecordCommandInfos.ToArray()).Redo);
            // Called directly, like the command type Redo in the remove command.
            CommandType().Redo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Undo()
        {
            var sumDeleteCmd = new List<IEstimateRecord>();
            var isNull = new List<Guid>();
            // Moves each record without a PreviousId to the end of nextRecordIds, behind those
            // that have a predecessor.
            var nextRecordIds = _addRecordCommandInfos.Select(record => new NextParentRecordIds(record)).ToList();
            for (var index = 0; index < nextRecordIds.Count; index++)
            {
                var nextRecordId = nextRecordIds[index];
                if (nextRecordId.PreviousId != null) continue;
                nextRecordIds.Remove(nextRecordId);
                nextRecordIds.Insert(nextRecordIds.Count, nextRecordId);
            }
            foreach (var addRecordCommandInfo in _addRecordCommandInfos)
            {
                sumDeleteCmd.Add(addRecordCommandInfo.Record.GetPopulatedNewRecord());
                isNull.Add(Guid.Empty);
            }
            //Set Redo data
            var recordList = _addRecordCommandInfos.Select(record => record.Record).ToList();
            DatabaseCommandList.AddRecordCommand(new DeleteRecordBulkCommand(recordList, _tableName).Redo);

            var undoredoDictionary = new Dictionary<string, dynamic>();
            // nameof yields the plain member names Act, SubAct, Component, SubComponent and
            // Resource. Any other table name leaves undoredoDictionary empty, so no data is set
            // below.
            switch (_tableName)
            {
                case nameof(ActDatabaseCommandPostgresql.Act):
                    // For Act, Component and SubComponent, the populated records are split by
                    // object type, and the group sorted last is cast with as to the recipe type
                    // for the full-information command; items of any other type become null.
                    var splitSums = sumDeleteCmd.Split(isNull, split => split.GetObjectType());
                    splitSums.Sort(recipe => recipe.First().GetObjectType().FullName == nameof(ActRecipe));
                    var actDatabaseCommandJointPostgresql =
                        new ActFullInformationAllCommand(recipes: splitSums.Last().Select(x => x as ActRecipe));

                    undoredoDictionary = actDatabaseCommandJointPostgresql.ComparisonUndoCommandProperties(sumDeleteCmd);
                    break;
                case nameof(SubActDatabaseCommandPostgresql.SubAct):
                    // SubAct passes the Ids of the records that have a PreviousId as the sentences
                    // to compare.
                    var subActDatabaseCommandJointPostgresql =
                        new ActFullInformationAllCommand(subActSentences: nextRecordIds.Where(x => x.PreviousId != null).Select(x => x.Id));
                    undoredoDictionary = subActDatabaseCommandJointPostgresql.ComparisonUndoCommandProperties(sumDeleteCmd);
                    break;
                case nameof(SubActDatabaseCommandPostgresql.Component):
                    var splitSumsC = sumDeleteCmd.Split(isNull, split => split.GetObjectType());
                    splitSumsC.Sort(recipe => recipe.First().GetObjectType().FullName == nameof(ComponentRecipe));
                    var subActComponentSubComponentResourceFullInformationAllCommand = new SubActComponentSubComponentResourceFullInformationAllCommand(
                        recipes: splitSumsC.Last().Select(x => x as ComponentRecipe));
                    undoredoDictionary = subActComponentSubComponentResourceFullInformationAllCommand.ComparisonUndoCommandProperties(sumDeleteCmd);
                    break;
                case nameof(SubActDatabaseCommandPostgresql.SubComponent):
                    var splitSumsSC = sumDeleteCmd.Split(isNull, split => split.GetObjectType());
                    splitSumsSC.Sort(recipe => recipe.First().GetObjectType().FullName == nameof(SubComponentRecipe));
                    var subComponentFullInformationAllCommand = new SubActComponentSubComponentResourceFullInformationAllCommand(
                        recipes: splitSumsSC.Last().Select(x => x as SubComponentRecipe));
                    undoredoDictionary = subComponentFullInformationAllCommand.ComparisonUndoCommandProperties(sumDeleteCmd);
                    break;
                case nameof(SubActDatabaseCommandPostgresql.Resource):
                    // Resource reads the raw undo/redo data for the batch's records directly from
                    // the table's command type; recordList is used only here.
                    undoredoDictionary = _tableName.GetCommandType().GetUndoRedoDataRaw(recordList);
                    break;
            }
            // The table's Undo is queued first. Its data is set only when UndoRedoComparison
            // accepts the dictionary and the dictionary has at least one entry.
            DatabaseCommandList.AddRecordCommand(_tableName.GetCommandType().Undo);
            if (CaltabexStatic.UndoRedoComparison(undoredoDictionary) && undoredoDictionary.Count > 0)
                _tableName.GetCommandType().SetUndoRedoDataRaw(undoredoDictionary);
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
