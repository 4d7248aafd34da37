/*
 * A command that changes nothing: Redo, Undo and RemoveAllActCommands are empty, and CommandType
 * returns UndoRedoCommandType.Null.
 */
using System.Runtime.CompilerServices;
using Npgsql;
using UndoRedoCore;

namespace UndoRedoDatabase.Helper
{
    public class ChangeViewUndoRedoDatabaseCommand : UndoRedoDatabaseCommand<NpgsqlTransaction> //Those command store everything
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Redo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Undo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override UndoRedoCommandType CommandType()
        {
            return UndoRedoCommandType.Null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveAllActCommands()
        {
        }
    }
}
