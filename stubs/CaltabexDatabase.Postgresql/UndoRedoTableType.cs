// Stands in for the missing CaltabexDatabase.Postgresql library: a table with the kind of undo/redo
// step that changes of its records make.
using UndoRedoCore;

namespace CaltabexDatabase.Postgresql
{
    public class UndoRedoTableType
    {
        public UndoRedoTableType(ClassTable classTable, UndoRedoCommandType undoRedoCommandType)
        {
            ClassTable = classTable;
            UndoRedoCommandType = undoRedoCommandType;
        }

        public ClassTable ClassTable { get; private set; }

        public UndoRedoCommandType UndoRedoCommandType { get; private set; }
    }
}
