using System.Collections.Generic;
using System.Data.Common;

namespace UndoRedoCore
{
    /// <summary>
    /// Список обернувших команд
    /// </summary>
    /// <typeparam name="T">Тип транзакций</typeparam>
    public interface IUndoRedoWrapperCommandList<T> : IUndoRedoCommandList<IUndoRedoWrapperCommand<T>>, IUndoRedoCommandContainer<IUndoRedoWrapperCommand<T>>
        where T : DbTransaction
    {
        /// <summary>
        /// Получить имена команд, что могут быть выполнены через Redo
        /// </summary>
        /// <param name="isAct">ForAct - true или ForEstimate - false</param>
        /// <param name="limit">Количество команд в возвращаемом списке</param>
        /// <returns>Имена команд</returns>
        ICollection<string> RedoCommandNames(bool isAct = false, int limit = int.MaxValue);

        /// <summary>
        /// Получить имена команд, что могут быть выполнены через Undo
        /// </summary>
        /// <param name="isAct">ForAct - true или ForEstimate - false</param>
        /// <param name="limit">Количество команд в возвращаемом списке</param>
        /// <returns>Имена команд</returns>
        ICollection<string> UndoCommandNames(bool isAct = false, int limit = int.MaxValue);

        /// <summary>
        /// Выполнить все команды над базой
        /// </summary>
        void ExecuteAllCommandsDatabaseCommandList();

        /// <summary>
        /// Синхронизация с базой?
        /// </summary>
        /// <param name="throwOnException">Выбрасывать исключения или просто возвращать true (false) при ошибке</param>
        /// <returns>Результат</returns>
        bool SynchronizeDatabaseCommandList(bool throwOnException = true);

        /// <summary>
        /// "жесткий" выполнить все команды над базой
        /// </summary>
        void RunTaskListCommandsDatabaseCommandList();
    }
}
