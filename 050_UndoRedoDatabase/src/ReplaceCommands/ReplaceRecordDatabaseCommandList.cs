/*
 * Replaces records as one undoable step made of a bulk remove, a bulk update and a bulk add. Redo
 * runs them in that order and Undo in reverse, so each part is undone only after the parts that
 * ran after it.
 */
using System.Collections.Generic;
using UndoRedoCore;
using CaltabexDatabase.Postgresql;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Estimate.Insert;
using CaltabexDatabase.Postgresql.Estimate.Delete;
using CaltabexDatabase.Postgresql.Mapping;

using UndoRedoDatabase.RemoveCommands;
using UndoRedoDatabase.UpdateCommands;
using UndoRedoDatabase.AddCommands;

namespace UndoRedoDatabase.ReplaceCommands
{
    public class ReplaceRecordDatabaseCommandList : UndoRedoDatabaseCommand<Npgsql.NpgsqlTransaction>
    {
        #region private members

        private readonly RemoveRecordBulkDatabaseCommandList _removeCommand;
        private readonly UpdateRecordBulkDatabaseCommandList _updateCommand;
        private readonly AddRecordBulkCollectionDatabaseCommandList _addCommand;
        #endregion

        #region constructor

        /// <summary>
        /// Delete, Add, Update
        /// </summary>
        public ReplaceRecordDatabaseCommandList(IEnumerable<RemoveRecordCommandInfo> removeRecords, IEnumerable<IEstimateRecord> updateRecords, IEnumerable<AddRecordCommandInfo> addRecordCommandInfos)
        {
            // All three parts are built here; the order does not matter, since nothing touches the
            // database until Redo.
            _removeCommand = new RemoveRecordBulkDatabaseCommandList(removeRecords);
            _updateCommand = new UpdateRecordBulkDatabaseCommandList(updateRecords);
            _addCommand = new AddRecordBulkCollectionDatabaseCommandList(addRecordCommandInfos);
        }

        #endregion

        #region public members

        public override void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<Npgsql.NpgsqlTransaction> databaseCommandList)
        {
            // The base call keeps this object's own list, and each part gets the same list so all
            // three share one transaction.
            base.SetDatabaseCommandList(databaseCommandList);
            _removeCommand.SetDatabaseCommandList(databaseCommandList);
                       _updateCommand.SetDatabaseCommandList(databaseCommandList);
                       _addCommand.SetDatabaseCommandList(databaseCommandList);
        }

        public override void Redo()
        {
            // Removal runs first, then the update, then the add.
            _removeCommand.Redo();
            _updateCommand.Redo();
            _addCommand.Redo();
        }

        public override void Undo()
        {
            // Reverse order: the add is undone first and the removal last.
            _addCommand.Undo();
            _updateCommand.Undo();
            _removeCommand.Undo();
        }

        public override UndoRedoCommandType CommandType()
        {
            return UndoRedoCommandType.ReplaceRecords;
        }

        public override void RemoveAllActCommands()
        {
            //empty
        }
        #endregion
    }
}
