/*
 * View model for backups. CreateBackup runs one backup with a wait dialog and returns success,
 * BackupsPath holds the target folder and LastCreateBuckupTime the last run, and three commands
 * bind the create, choose-path and create-on-exit actions.
 */
namespace ZalviRix
{
    using System;
    using System.Windows.Input;
    using ArosCommon;

    /// <summary>
    /// Интерфейс для Viev Модели свойств бекапа
    /// </summary>
    public interface IVmBackupList
    {
        /// <summary>
        /// Создание бекапа
        /// </summary>
        bool CreateBackup(IWaitDialog waitDialog);

        /// <summary>
        /// Свойство текущей директории резервного копирования
        /// </summary>
        string BackupsPath { get; set; }

        ICommand CreateBackupCommand { get; }
        ICommand SetBackupsPathCommand { get; }

        /// <summary>
        /// Время последнего бекапа
        /// </summary>
        DateTime LastCreateBuckupTime { get; set; }

        ICommand CreateBackupOnExitCommand { get; }
    }
}
