/*
 * The list of wrapped commands of one estimate over 050's database command list: a wrapped command
 * is itself a database command, so it is queued on that list and runs there, model side first, in
 * the list's one transaction. The list keeps the names of the commands it holds, for the undo and
 * redo menus; the events are the database list's. A wrapped command whose redo the database
 * refuses has its model side undone and its name dropped, as the database list drops it; one whose
 * undo it refuses has its model side done again and stays to undo, as the database list keeps it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase;

namespace UndoRedoWrapper
{
    public class UndoRedoWrapperCommandList : IUndoRedoWrapperCommandList<NpgsqlTransaction>
    {
        private readonly List<IUndoRedoWrapperCommand<NpgsqlTransaction>> _commands = new List<IUndoRedoWrapperCommand<NpgsqlTransaction>>();
        private int _current = -1;

        public UndoRedoWrapperCommandList(UndoRedoDatabaseCommandList databaseCommandList)
        {
            DatabaseCommandList = databaseCommandList;
            DatabaseCommandList.UndoRedoCommandExceptionEvent += OnCommandFailed;
        }

        /// <summary>
        /// The database list has rolled back a refused redo and dropped the command from its
        /// history with the commands after it: the model side, which ran first, is undone, and the
        /// names go the same way. A refused undo leaves the command applied there: the model side,
        /// undone already, is done again, and the command stays the one to undo.
        /// </summary>
        private void OnCommandFailed(IUndoRedoCommand command, bool isRedoCommand, AggregateException exception, int attemptsNumber)
        {
            var wrapper = command as IUndoRedoWrapperCommand<NpgsqlTransaction>;
            var index = _commands.IndexOf(wrapper);
            if (index < 0)
                return;
            wrapper.GetCommands(out var modelCommand, out var databaseCommand);
            if (!isRedoCommand)
            {
                modelCommand.Redo();
                _current = index;
                return;
            }
            modelCommand.Undo();
            _commands.RemoveRange(index, _commands.Count - index);
            _current = index - 1;
        }

        public UndoRedoDatabaseCommandList DatabaseCommandList { get; private set; }

        public void Add(IUndoRedoWrapperCommand<NpgsqlTransaction> undoRedoCommand)
        {
            Add(undoRedoCommand, true);
        }

        /// <summary>
        /// With clear, the commands that could be redone are dropped first. The command before it
        /// ends first, so a refusal of that one is settled before the names change.
        /// </summary>
        public void Add(IUndoRedoWrapperCommand<NpgsqlTransaction> undoRedoCommand, bool clear)
        {
            DatabaseCommandList.Synchronize(false);
            if (clear)
                _commands.RemoveRange(_current + 1, _commands.Count - _current - 1);
            _commands.Insert(++_current, undoRedoCommand);
            DatabaseCommandList.Add(undoRedoCommand, clear);
        }

        public bool AddWithRedo(IUndoRedoWrapperCommand<NpgsqlTransaction> undoRedoCommand)
        {
            if (!DatabaseCommandList.Synchronize())
                return false;
            Add(undoRedoCommand, true);
            return true;
        }

        public void ClearUnconfirmed()
        {
            _commands.Clear();
            _current = -1;
            DatabaseCommandList.ClearUnconfirmed();
        }

        public void RemoveAllActCommands()
        {
            _commands.Clear();
            _current = -1;
            DatabaseCommandList.RemoveAllActCommands();
        }

        public bool CanRedo()
        {
            return DatabaseCommandList.CanRedo();
        }

        public bool CanUndo()
        {
            return DatabaseCommandList.CanUndo();
        }

        public bool Redo()
        {
            if (!DatabaseCommandList.Synchronize(false))
                return false;
            if (CanRedo())
                _current++;
            return DatabaseCommandList.Redo();
        }

        public bool Undo()
        {
            if (!DatabaseCommandList.Synchronize(false))
                return false;
            if (CanUndo())
                _current--;
            return DatabaseCommandList.Undo();
        }

        public ICollection<string> RedoCommandNames(bool isAct = false, int limit = int.MaxValue)
        {
            return _commands.Skip(_current + 1).Take(limit).Select(command => command.CommandName).ToList();
        }

        public ICollection<string> UndoCommandNames(bool isAct = false, int limit = int.MaxValue)
        {
            return _commands.Take(_current + 1).Reverse().Take(limit).Select(command => command.CommandName).ToList();
        }

        public void ExecuteAllCommandsDatabaseCommandList()
        {
            DatabaseCommandList.ExecuteAllCommands();
        }

        public bool SynchronizeDatabaseCommandList(bool throwOnException = true)
        {
            return DatabaseCommandList.Synchronize(throwOnException);
        }

        public void RunTaskListCommandsDatabaseCommandList()
        {
            DatabaseCommandList.RunTaskListCommands();
        }

        public event CommandListChangedEventHandler CommandAddedEvent
        {
            add { DatabaseCommandList.CommandAddedEvent += value; }
            remove { DatabaseCommandList.CommandAddedEvent -= value; }
        }

        public event CommandListChangedEventHandler BeforeCommandListChangedEvent
        {
            add { DatabaseCommandList.BeforeCommandListChangedEvent += value; }
            remove { DatabaseCommandList.BeforeCommandListChangedEvent -= value; }
        }

        public event CommandListChangedEventHandler AfterCommandListChangedEvent
        {
            add { DatabaseCommandList.AfterCommandListChangedEvent += value; }
            remove { DatabaseCommandList.AfterCommandListChangedEvent -= value; }
        }

        public event ExecuteCommandEventHandler BeforeCommandExecutedEvent
        {
            add { DatabaseCommandList.BeforeCommandExecutedEvent += value; }
            remove { DatabaseCommandList.BeforeCommandExecutedEvent -= value; }
        }

        public event ExecuteCommandEventHandler AfterCommandExecutedEvent
        {
            add { DatabaseCommandList.AfterCommandExecutedEvent += value; }
            remove { DatabaseCommandList.AfterCommandExecutedEvent -= value; }
        }

        public event AllCommandsExecutedEventHandler AllCommandsExecutedEvent
        {
            add { DatabaseCommandList.AllCommandsExecutedEvent += value; }
            remove { DatabaseCommandList.AllCommandsExecutedEvent -= value; }
        }
    }
}
