/*
 * Holds the queue of import work. Add is the entry point for a new ICaltabexImportTask, ImportTasks
 * lists the tasks still to handle, and Current exposes the one in progress.
 */
namespace ZalviRix
{
    using System.Collections.Generic;

    public interface ICaltabexDataImporter
    {
        #region Свойства

        /// <summary>
        /// Текущий выполняемый процесс
        /// </summary>
        ICaltabexImportTask Current { get; }

        /// <summary>
        /// Список процессов которые необходимо обработать
        /// </summary>
        ICollection<ICaltabexImportTask> ImportTasks { get; }

        #endregion

        #region Методы

        /// <summary>
        /// Добавление процесса
        /// </summary>
        /// <param name="task"></param>
        void Add(ICaltabexImportTask task);

        #endregion
    }
}
