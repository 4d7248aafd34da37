/*
 * Removes one act, or several, together with every record under it. It holds five
 * RemoveRecordBulkDatabaseCommand objects, one for each of the Act, SubAct, Component,
 * SubComponent and Resource tables. The joint select commands built from the act id or ids supply
 * these five commands already filled. SetDatabaseCommandList gives all five the same command list.
 * Redo and Undo then hand each child's Redo or Undo to that list, followed by this list's own Null
 * command type: Redo from the Resource batch up to the Act batch, so no row is deleted before the
 * rows under it, and Undo from the Act batch down.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CaltabexDatabase.DatabaseCommands;
using CaltabexDatabase.Postgresql;
using CaltabexDatabase.Postgresql.Estimate.Delete;
using CaltabexDatabase.Postgresql.Estimate.Select.Joint;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase.Helper;

namespace UndoRedoDatabase.RemoveCommands
{
    public class RemoveActRecordBulkDatabaseCommandList : UndoRedoDatabaseCommand<NpgsqlTransaction> //Those command store everything
    {
        //You are deleting the whole record so undoing it will add all record of the thing

        //Used for Act Deletion
        List<RemoveRecordBulkDatabaseCommand> _commandList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoveActRecordBulkDatabaseCommandList(Guid actId) : base(3)
        {
            // The five commands come from ActComponentsAllCommand for this act and are kept in
            // hierarchy order, Act first and Resource last.
            var commandList = new ActComponentsAllCommand(actId, true);

            var removeRecordCommandInfo1 = commandList.ActCommand;
            var removeRecordCommandInfo2 = commandList.SubActCommand;
            var removeRecordCommandInfo3 = commandList.ComponentCommand;
            var removeRecordCommandInfo4 = commandList.SubComponentCommand;
            var removeRecordCommandInfo5 = commandList.ResourceCommand;

            _commandList = new List<RemoveRecordBulkDatabaseCommand>
            {
                removeRecordCommandInfo1,
                removeRecordCommandInfo2,
                removeRecordCommandInfo3,
                removeRecordCommandInfo4,
                removeRecordCommandInfo5
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RemoveActRecordBulkDatabaseCommandList(ICollection<Guid> actIds)
        {
            // Does the same as the constructor above for several acts at once, through
            // ActComponentsAllManyCommand.
            var commandList = new ActComponentsAllManyCommand(actIds, true);

            var removeRecordCommandInfo1 = commandList.ActCommand;
            var removeRecordCommandInfo2 = commandList.SubActCommand;
            var removeRecordCommandInfo3 = commandList.ComponentCommand;
            var removeRecordCommandInfo4 = commandList.SubComponentCommand;
            var removeRecordCommandInfo5 = commandList.ResourceCommand;

            _commandList = new List<RemoveRecordBulkDatabaseCommand>
            {
                removeRecordCommandInfo1,
                removeRecordCommandInfo2,
                removeRecordCommandInfo3,
                removeRecordCommandInfo4,
                removeRecordCommandInfo5
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<NpgsqlTransaction> databaseCommandList)
        {
            base.SetDatabaseCommandList(databaseCommandList);

            // Passes the list that base.SetDatabaseCommandList has just stored, so all five
            // children share it.
            foreach (var command in _commandList)
            {
                command.SetDatabaseCommandList(DatabaseCommandList);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
            // The deletes are handed over in reverse hierarchy order, from the Resource batch up to
            // the Act batch.
            for (var i = _commandList.Count - 1; i >= 0; i--)
            {
                DatabaseCommandList.AddRecordCommand(_commandList[i].Redo);
            }
            DatabaseCommandList.AddRecordCommand(CommandType().Redo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Undo()
        {
            // Undo runs in the reverse order of Redo, Act first: the bulk add for the Act batch is
            // queued before those for SubAct, Component, SubComponent and Resource, so no row is
            // added before the rows above it.
            foreach (var command in _commandList)
            {
                DatabaseCommandList.AddRecordCommand(command.Undo);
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
            // Forwards to each of the five children, which do nothing of their own here.
            foreach (var record in _commandList)
            {
                record.RemoveAllActCommands();
            }
        }
    }
}
