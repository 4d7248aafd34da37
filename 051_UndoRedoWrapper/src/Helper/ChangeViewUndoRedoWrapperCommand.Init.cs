// The missing half of the view-change wrapper: its constructor and Init. A view change alters no
// record: the database side is 050's ChangeViewUndoRedoDatabaseCommand, which changes nothing, and the
// model side is an empty macro, whose Redo and Undo only run the postprocessing action (the redraw).
using System;
using Npgsql;
using UndoRedoCore;
using UndoRedoDatabase.Helper;

namespace UndoRedoWrapper.Helper
{
    public partial class ChangeViewUndoRedoWrapperCommand
    {
        public ChangeViewUndoRedoWrapperCommand(Action postprocessingAction, string commandName)
            : base(postprocessingAction, commandName)
        {
        }

        protected override void Init(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<NpgsqlTransaction> databaseCommand)
        {
            modelCommand = new MacroUndoRedoCommand<IUndoRedoCommand>();
            databaseCommand = new ChangeViewUndoRedoDatabaseCommand();
        }
    }
}
