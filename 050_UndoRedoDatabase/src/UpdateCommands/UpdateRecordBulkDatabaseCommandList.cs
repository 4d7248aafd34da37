/*
 * Splits a set of estimate records into one bulk update command per database table. Records are
 * grouped first by the table name resolved from record.TableName, then by VolumeTableId, and a
 * HashSet drops repeated records. SetDatabaseCommandList, Redo and Undo are forwarded to every
 * child command in list order; with a command list attached, Redo and Undo hand each child's Redo
 * or Undo to it, as the add and remove lists do, so the update runs after their queued work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UndoRedoCore;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql;

namespace UndoRedoDatabase.UpdateCommands
{
    public class UpdateRecordBulkDatabaseCommandList : UndoRedoDatabaseCommand<Npgsql.NpgsqlTransaction>
    {
        #region private members

        private List<UpdateRecordBulkDatabaseCommand> _commandList;

        #endregion

        #region constructor

        public UpdateRecordBulkDatabaseCommandList(IEnumerable<IEstimateRecord> records)
        {
            _commandList = new List<UpdateRecordBulkDatabaseCommand>();

            // Table name maps to volume table id, which maps to the records for that pair.
            Dictionary<string, Dictionary<Guid, HashSet<IEstimateRecord>>> recordsListHashed =
                new Dictionary<string, Dictionary<Guid, HashSet<IEstimateRecord>>>();

            foreach (IEstimateRecord record in records)
            {
                // The grouping key is the resolved table name, not record.TableName itself.
                string tableName = DataConstants.GetRecordTableName(DatabaseRecords.GetDatabaseRecordType(record.TableName));

                Dictionary<Guid, HashSet<IEstimateRecord>> tableRecords;
                if (!recordsListHashed.TryGetValue(tableName, out tableRecords))
                {
                    tableRecords = new Dictionary<Guid, HashSet<IEstimateRecord>>();
                    recordsListHashed.Add(tableName, tableRecords);
                }

                HashSet<IEstimateRecord> volumeRecords;
                if (!tableRecords.TryGetValue(record.VolumeTableId, out volumeRecords))
                {
                    volumeRecords = new HashSet<IEstimateRecord>();
                    tableRecords.Add(record.VolumeTableId, volumeRecords);
                }
                // A record already in the set is ignored, so a duplicate is updated only once.
                volumeRecords.Add(record);
            }

            // Example: two records in table A with the same volume id and one record in table B
            // give two commands, and A's dictionary has one key with a list of two.
            foreach (KeyValuePair<string, Dictionary<Guid, HashSet<IEstimateRecord>>> keyValuePair in recordsListHashed)
            {
                // Set order becomes list order, and a HashSet does not define that order.
                Dictionary<Guid, List<IEstimateRecord>> newRecordsValues =
                    keyValuePair.Value.ToDictionary(recordList => recordList.Key, recordList => recordList.Value.ToList());
                _commandList.Add(new UpdateRecordBulkDatabaseCommand(newRecordsValues, keyValuePair.Key));
            }
        }

        #endregion

        #region public members

        /// <summary>
        /// Passes the list to each child without calling the base, so this object's own
        /// DatabaseCommandList stays null; only the children use it.
        /// </summary>
        public override void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<Npgsql.NpgsqlTransaction> databaseCommandList)
        {
            foreach (UpdateRecordBulkDatabaseCommand command in _commandList)
                command.SetDatabaseCommandList(databaseCommandList);
        }

        /// <summary>
        /// Empty input yields no children, so Redo and Undo then do nothing.
        /// </summary>
        public override void Redo()
        {
            foreach (UpdateRecordBulkDatabaseCommand command in _commandList)
                command.Run(command.Redo);
        }

        public override void Undo()
        {
            // Undo runs in the same forward order as Redo.
            foreach (UpdateRecordBulkDatabaseCommand command in _commandList)
                command.Run(command.Undo);
        }

        public override UndoRedoCommandType CommandType()
        {
            return UndoRedoCommandType.UpdateRecords;
        }

        public override void RemoveAllActCommands()
        {
            //empty
        }
        #endregion
    }
}
