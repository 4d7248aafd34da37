using System.Data.Common;

namespace UndoRedoCore
{
    /// <summary>
    /// Команда базы данных
    /// </summary>
    /// <typeparam name="T">Тип транзации</typeparam>
    public interface IUndoRedoDatabaseCommand<in T> : IUndoRedoCommand
        where T : DbTransaction
    {
        /// <summary>
        /// Установить список команд
        /// </summary>
        /// <param name="databaseCommandList">Список команд</param>
        void SetDatabaseCommandList(IUndoRedoDatabaseCommandList<T> databaseCommandList);

        /// <summary>
        /// Установить контейнер через его тип
        /// </summary>
        /// <param name="commandListContainer">Владелец</param>
        // ReSharper disable once InconsistentNaming
        void SetCommandListContainer(IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>> commandListContainer);
    }
}
