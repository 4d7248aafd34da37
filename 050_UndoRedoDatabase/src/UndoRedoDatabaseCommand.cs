/*
 * Base for undoable database commands, generic over the transaction type. It stores the command
 * list that owns the command, which SetDatabaseCommandList sets before the command runs. Redo,
 * Undo, CommandType and RemoveAllActCommands are left to subclasses.
 */
using UndoRedoCore;

namespace UndoRedoDatabase
{
    public abstract class UndoRedoDatabaseCommand<T> : IUndoRedoDatabaseCommand<T> where T : System.Data.Common.DbTransaction
    {
        private IUndoRedoDatabaseCommandList<T> m_databaseCommandList;

        protected IUndoRedoDatabaseCommandList<T> DatabaseCommandList
        {
            get { return m_databaseCommandList; }
            set { m_databaseCommandList = value; }
        }

        /// <summary>
        /// Virtual so composite commands can pass the list on to their child commands.
        /// </summary>
        public virtual void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<T> databaseCommandList)
        {
            m_databaseCommandList = databaseCommandList;
        }

        public abstract void Redo();

        public abstract void Undo();

        public abstract UndoRedoCommandType CommandType();

        public abstract void RemoveAllActCommands();
    }
}
