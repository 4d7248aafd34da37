/*
 * Describes one import run: its source file name, a progress notifier, a Task whose Guid result
 * the import produces, a description and a status text.
 */
namespace ZalviRix
{
    using System;
    using System.Threading.Tasks;
    using ArosCommon.Progress;

    /// <summary>
    /// информация об импортах
    /// </summary>
    public interface ICaltabexImportTask
    {
        /// <summary>
        /// Имя файла
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Информация о ходе выполнения
        /// </summary>
        IProgressNotyfy ProgressInfo { get; }

        /// <summary>
        /// Задача на выполнение
        /// </summary>
        Task<Guid> ImportTask { get; }

        /// <summary>
        /// Описание импорта
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Status is the only settable member, so whoever watches the run can rewrite it while the
        /// run proceeds.
        /// </summary>
        string Status { get; set; }
    }
}
