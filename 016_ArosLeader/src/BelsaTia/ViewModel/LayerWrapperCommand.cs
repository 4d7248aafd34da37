/*
 * The commands of the local estimate layer: a change of the estimate model given as its two actions
 * (do and undo), and the wrapped command (051) that joins it to the database command of the same
 * change. The postprocessing action (the layer's redraw) runs after each do and undo. 050 runs the
 * commands on its worker thread: the change of the model runs there, as the database side of the
 * command reads the changed model, and the redraw is handed to the thread that made the command (the
 * screen's), whose view shows the rows. The worker doesn't wait for it: the screen's thread may be
 * waiting for the worker (051 settles the running command before it adds, undoes or redoes).
 */
using System;
using System.Threading;
using Npgsql;
using UndoRedoCore;
using UndoRedoWrapper;

namespace BelsaTia.ViewModel
{
    public class LayerModelCommand : IUndoRedoCommand
    {
        private readonly Action _redo;
        private readonly Action _undo;
        private Action _postprocessingAction;
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly Thread _thread = Thread.CurrentThread;

        public LayerModelCommand(Action redo, Action undo)
        {
            _redo = redo;
            _undo = undo;
        }

        public void Redo()
        {
            Run(_redo);
        }

        public void Undo()
        {
            Run(_undo);
        }

        private void Run(Action change)
        {
            change();
            if (_context == null || Thread.CurrentThread == _thread)
                _postprocessingAction?.Invoke();
            else
                _context.Post(state => _postprocessingAction?.Invoke(), null);
        }

        public UndoRedoCommandType CommandType()
        {
            return UndoRedoCommandType.Null;
        }

        public void RemoveAllActCommands()
        {
        }

        public void SetPostprocessingAction(Action postprocessingAction)
        {
            _postprocessingAction = postprocessingAction;
        }
    }

    public class LayerWrapperCommand : UndoRedoWrapperCommand<NpgsqlTransaction>
    {
        private readonly IUndoRedoCommand _modelCommand;
        private readonly IUndoRedoDatabaseCommand<NpgsqlTransaction> _databaseCommand;

        public LayerWrapperCommand(string commandName, IUndoRedoCommand modelCommand, IUndoRedoDatabaseCommand<NpgsqlTransaction> databaseCommand, Action postprocessingAction)
            : base(postprocessingAction, commandName)
        {
            _modelCommand = modelCommand;
            _databaseCommand = databaseCommand;
        }

        protected override void Init(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<NpgsqlTransaction> databaseCommand)
        {
            modelCommand = _modelCommand;
            databaseCommand = _databaseCommand;
        }
    }
}
