using Npgsql;

namespace UndoRedoWrapper.Helper
{
    public partial class ChangeViewUndoRedoWrapperCommand : UndoRedoWrapperCommand<NpgsqlTransaction>
    {
    }
}
