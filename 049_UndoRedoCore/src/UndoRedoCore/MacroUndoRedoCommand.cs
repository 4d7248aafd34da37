/*
 * The base of the macro commands (missing from the first commit; UndoRedoCore): a container of
 * commands that count as one step. Redo runs them in the order they were added and Undo in the
 * reverse order, then the postprocessing action runs once.
 */
using System;
using System.Collections.Generic;

namespace UndoRedoCore
{
    public class MacroUndoRedoCommand<T> : IUndoRedoCommand, IUndoRedoCommandContainer<T>
        where T : IUndoRedoCommand
    {
        private readonly List<T> _commands = new List<T>();
        private Action _postprocessingAction;

        /// <summary>
        /// The commands of the macro, in the order they were added.
        /// </summary>
        protected IEnumerable<T> Commands
        {
            get { return _commands; }
        }

        public void Add(T undoRedoCommand)
        {
            _commands.Add(undoRedoCommand);
        }

        public virtual void Redo()
        {
            foreach (var command in _commands)
                command.Redo();
            _postprocessingAction?.Invoke();
        }

        public virtual void Undo()
        {
            for (var i = _commands.Count - 1; i >= 0; i--)
                _commands[i].Undo();
            _postprocessingAction?.Invoke();
        }

        /// <summary>
        /// The kind of the first command; a macro with no commands has none of its own.
        /// </summary>
        public virtual UndoRedoCommandType CommandType()
        {
            return _commands.Count > 0 ? _commands[0].CommandType() : UndoRedoCommandType.Null;
        }

        public virtual void RemoveAllActCommands()
        {
            foreach (var command in _commands)
                command.RemoveAllActCommands();
        }

        public void SetPostprocessingAction(Action postprocessingAction)
        {
            _postprocessingAction = postprocessingAction;
        }
    }
}
