/*
 * Base for undoable database commands, generic over the transaction type. It stores the command
 * list that owns the command, which SetDatabaseCommandList sets before the command runs; the list
 * container and postprocessing action a wrapper hands it are not needed by a database command.
 * Redo, Undo, CommandType and RemoveAllActCommands are left to subclasses.
 */
using System;
using UndoRedoCore;

namespace UndoRedoDatabase
{
    public abstract class UndoRedoDatabaseCommand<T> : IUndoRedoDatabaseCommand<T> where T : System.Data.Common.DbTransaction
    {
        private IUndoRedoDatabaseCommandList<T> m_databaseCommandList;

        protected UndoRedoDatabaseCommand()
        {
        }

        /// <summary>
        /// The bulk commands pass the id of their kind in the missing database library (3); nothing
        /// here reads it.
        /// </summary>
        protected UndoRedoDatabaseCommand(int commandId)
        {
        }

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

        public void SetCommandListContainer(IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> commandListContainer)
        {
        }

        public void SetPostprocessingAction(Action postprocessingAction)
        {
        }

        public abstract void Redo();

        public abstract void Undo();

        public abstract UndoRedoCommandType CommandType();

        public abstract void RemoveAllActCommands();
    }
}
