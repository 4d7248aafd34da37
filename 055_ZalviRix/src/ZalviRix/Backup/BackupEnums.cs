/*
 * Lists when closing the program prompts for a backup and how many backup copies are kept.
 */
namespace ZalviRix.Backup
{
    /// <summary>
    /// Режимы автоматического создания бекапа
    /// </summary>
    public enum AutoCreateBackupModes
    {
        AlwaysAskWhenClosing = 0,
        EveryDayAskWhenClosing = 1,
        EveryWeekAskWhenClosing = 2
    }

    /// <summary>
    /// Количество хранимых копий бекапа
    /// </summary>
    public enum CountOfStoredBackupCopies
    {
        /// <summary>
        /// All is 0 and keeps every copy. The other values are not the counts themselves: Last30
        /// has the value 3, not 30.
        /// </summary>
        All = 0,
        Last10 = 1,
        Last20 = 2,
        Last30 = 3,
        Last40 = 4,
        Last50 = 5
    }
}
