/*
 * A wrapped command joins a model command and a database command under one display name.
 * SetCommandListContainer gives it a list of database commands, and GetCommands returns both inner
 * commands through out parameters so a caller can reach each of them on its own.
 */
using System.Data.Common;

namespace UndoRedoCore
{
    /// <summary>
    /// Обернутая команда
    /// </summary>
    /// <typeparam name="T">Тип транзакции</typeparam>
    public interface IUndoRedoWrapperCommand<T> : IUndoRedoDatabaseCommand<T>, IUndoRedoCommand
        where T : DbTransaction
    {
        #region commands

        /// <summary>
        /// Получить команду
        /// </summary>
        /// <param name="modelCommand">команда</param>
        /// <param name="databaseCommand">обернутая команда</param>
        void GetCommands(out IUndoRedoCommand modelCommand, out IUndoRedoDatabaseCommand<T> databaseCommand);
        /// <summary>
        /// Display name for the command; read-only through this interface.
        /// </summary>
        string CommandName { get; }

        #endregion
    }
}
