/*
 * Extends the undo/redo list with database work: commands given this list read its shared
 * transaction and cancellation token, and failures are reported through an exception event instead
 * of only through the list.
 */
using System;
using System.Data.Common;
using System.Threading;

namespace UndoRedoCore
{
    /// <summary>
    /// Covariant T lets a list typed for a derived transaction serve where a list for DbTransaction
    /// is expected.
    /// </summary>
    public interface IUndoRedoDatabaseCommandList<out T> : IUndoRedoCommandList<IUndoRedoDatabaseCommand<T>>, IUndoRedoCommandContainer<IUndoRedoDatabaseCommand<T>>
     where T : DbTransaction
    {
        T GetTransaction();
        CancellationToken GetCancellationToken();
        event UndoRedoCommandExceptionEventHandler UndoRedoCommandExceptionEvent;

        /// <summary>
        /// Progress of the record work of the running command
        /// </summary>
        ChangeRecordData ChangeRecordData { get; }

        /// <summary>
        /// Queue a step of record work; the list runs the queued steps in order, in its transaction,
        /// after the running command
        /// </summary>
        void AddRecordCommand(Action recordCommand);


        /// <summary>
        /// Выполнить все задачи
        /// </summary>
        void ExecuteAllCommands();

        /// <summary>
        /// Синхронизация с базой?
        /// </summary>
        /// <param name="throwOnException">Выбрасывать исключения или просто возвращать true (false) при ошибке</param>
        /// <returns>Результат</returns>
        bool Synchronize(bool throwOnException = true);


        /// <summary>
        /// "жесткий" запуск команд
        /// </summary>
        void RunTaskListCommands();
    }
}
