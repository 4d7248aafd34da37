/*
 * Applies one bulk update of estimate records to a single table and reverses it. Both directions
 * pick a Salepoint the same way: the transaction of the owning command list when one is attached,
 * otherwise the dispatcher's production database. Redo hands the stored dictionary of record lists
 * to UpdateRecordBulkCommand and keeps the values it overwrote. Undo writes those old values back
 * the same way. With a command list attached, both queue their work on it (AddRecordCommand).
 */
using System;
using System.Collections.Generic;
using UndoRedoCore;
using CaltabexDatabase.Postgresql.Estimate.Update;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql;

namespace UndoRedoDatabase.UpdateCommands
{
    public class UpdateRecordBulkDatabaseCommand : UndoRedoDatabaseCommand<Npgsql.NpgsqlTransaction>
    {
        #region private members

        private readonly System.Guid _redoId; //id расценки с которой хотим работать
        private readonly System.Guid _undoId; //id расценки заменяющий расценку которую хотим удалить

        //новые значения, которые будут присвоены выбранной расценке по ключу. Если значение null, то это значит, что данная ячейка не должна быть изменена!!!
        IDictionary<Guid, List<IEstimateRecord>> _newRecordsValues;

        //значения, которые Redo перезаписал; Undo возвращает их
        IDictionary<Guid, List<IEstimateRecord>> _oldRecordsValues;

        private readonly string _tableName;

        #endregion

        #region constructor

        /// <summary>
        /// The dictionary is stored by reference, so later changes by the caller show up in Redo
        /// and Undo.
        /// </summary>
        public UpdateRecordBulkDatabaseCommand(IDictionary<Guid, List<IEstimateRecord>> newRecordsValues, string tableName)
        {
            _newRecordsValues = newRecordsValues;
            _tableName = tableName;
            _redoId = System.Guid.NewGuid();
            _undoId = System.Guid.NewGuid();
        }

        #endregion

        #region public members

        public override void Redo()
        {
            Run(RedoNow);
        }

        public override void Undo()
        {
            Run(UndoNow);
        }

        /// <summary>
        /// With a command list attached the work is queued on it, as the add and remove commands
        /// queue theirs, so it runs in order with the work queued before it (an add of the same
        /// records in one macro); without one it runs at once. The grouped list hands each child's
        /// Redo or Undo through it as well, as the add and remove lists queue their children's.
        /// </summary>
        internal void Run(Action work)
        {
            if (DatabaseCommandList == null)
                work();
            else
                DatabaseCommandList.AddRecordCommand(work);
        }

        private void RedoNow()
        {
            Salepoint salepoint;
            // Null until SetDatabaseCommandList runs; once set, the work joins the shared
            // transaction instead of taking a separate production salepoint.
            if (DatabaseCommandList == null)
            {
                salepoint = PostgresqlDatabase.ProcessDispatcher.GetDatabaseSalepoint(PostgresqlDatabase.ProductionDb);
            }
            else
            {
                salepoint = new Salepoint(DatabaseCommandList.GetTransaction());
            }

            // The session is disposed at the end of the block, after the update has run.
            using (CaltabexDatabase.Postgresql.Mapping.CnpDatabaseSession session = new CaltabexDatabase.Postgresql.Mapping.CnpDatabaseSession(salepoint))
            {
                UpdateRecordBulkCommand updateCommand = new UpdateRecordBulkCommand();
                updateCommand.TableName = _tableName;
                updateCommand.NewValues = _newRecordsValues;

                _oldRecordsValues = updateCommand.Execute(session);

            }
        }

        private void UndoNow()
        {
            Salepoint salepoint = null;
            if (DatabaseCommandList == null)
            {
                salepoint = PostgresqlDatabase.ProcessDispatcher.GetDatabaseSalepoint(PostgresqlDatabase.ProductionDb);
            }
            else
            {
                salepoint = new Salepoint(DatabaseCommandList.GetTransaction());
            }

            using (CaltabexDatabase.Postgresql.Mapping.CnpDatabaseSession session = new CaltabexDatabase.Postgresql.Mapping.CnpDatabaseSession(salepoint))
            {
                // Undo writes back the values that Redo overwrote.
                UpdateRecordBulkCommand updateCommand = new UpdateRecordBulkCommand();
                updateCommand.TableName = _tableName;
                updateCommand.NewValues = _oldRecordsValues;

                var result = updateCommand.Execute(session);
            }
        }

        /// <summary>
        /// Same type as the grouped list returns, so both count as record updates.
        /// </summary>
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
