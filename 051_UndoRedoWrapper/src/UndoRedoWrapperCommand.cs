/*
 * Builds a model command and its matching database command on first request, through the abstract
 * Init a subclass supplies, then keeps and returns that same pair. The database command list and
 * the command list container must be set before the first GetCommands call, because only then are
 * they passed on to the database command. The postprocessing action given to the constructor is
 * attached to the model command at the same moment. Redo runs the model command and then the
 * database command, Undo reverts them in the reverse order, and the kind is the database command's.
 */
using System;
using System.Runtime.CompilerServices;
using UndoRedoCore;

namespace UndoRedoWrapper
{
    public abstract class UndoRedoWrapperCommand<T>
        : IUndoRedoWrapperCommand<T>
        where T : System.Data.Common.DbTransaction
    {
        // Ezt nem tanácsos belső variálni semmiképp,
        // azt legfeljebb a gyerekektől érdemes biztosítani.
        protected abstract void Init(
            out UndoRedoCore.IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<T> databaseCommand
            );

        // DatabaseCommandListhez azért van nyilvános set/get,
        // mert a ket kulcsosnál nyilván alászóló database command-ok nem fognak parancslistát tartani.
        private IUndoRedoDatabaseCommandList<T> _databaseCommandList;

        // A parancslista-konténert a belső, alcommandok Raw-felhasználása miatt kell tartani.
        // Pl.: egy crud nincs is a parancslistán, hanem annak egyik belső commandja.
        private IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> _commandListContainer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected UndoRedoWrapperCommand(Action postprocessingAction, string commandName)
        {
            // Starting uninitialised lets the first GetCommands call run Init, so no virtual Init
            // runs from inside this constructor.
            _notInited = true;

            _postprocessingAction = postprocessingAction;

            CommandName = commandName;
        }

        private bool _notInited;
        private Action _postprocessingAction;
        private IUndoRedoCommand _modelCommand = null;
        private IUndoRedoDatabaseCommand<T> _databaseCommand = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<T> databaseCommandList) {
            // This value only reaches the database command inside Init, so a call after the first
            // GetCommands does not change the pair already built.
            _databaseCommandList = databaseCommandList;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCommandListContainer(IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> commandListContainer)
        {
            _commandListContainer = commandListContainer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetCommands(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<T> databaseCommand)
        {
            // The pair is built once per wrapper, and later calls return the same two objects.
            if (_notInited)
                Init();

            modelCommand = _modelCommand;
            databaseCommand = _databaseCommand;
        }

        public string CommandName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            // This resolves to the abstract overload, which must assign both outs with non-null
            // commands, or the calls below throw NullReferenceException.
            Init(out _modelCommand, out _databaseCommand);

            _databaseCommand.SetCommandListContainer(_commandListContainer);
            _databaseCommand.SetDatabaseCommandList(_databaseCommandList);

            _modelCommand.SetPostprocessingAction(_postprocessingAction);

            // The flag is cleared last, so if the wiring above throws, the next GetCommands builds
            // a new pair.
            _notInited = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Redo()
        {
            GetCommands(out var modelCommand, out var databaseCommand);
            // The model side runs first; when the database refuses the work (it runs after this,
            // on the command list), UndoRedoWrapperCommandList undoes the model side again.
            modelCommand.Redo();
            databaseCommand.Redo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Undo()
        {
            GetCommands(out var modelCommand, out var databaseCommand);
            // The model side is undone before the database's work runs; when the database refuses
            // it, UndoRedoWrapperCommandList does the model side again.
            databaseCommand.Undo();
            modelCommand.Undo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UndoRedoCommandType CommandType()
        {
            GetCommands(out var modelCommand, out var databaseCommand);
            return databaseCommand.CommandType();
        }

        /// <summary>
        /// Replaces the action given to the constructor; it reaches the model command when the
        /// pair is built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPostprocessingAction(Action postprocessingAction)
        {
            _postprocessingAction = postprocessingAction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAllActCommands()
        {
        }
    }
}
