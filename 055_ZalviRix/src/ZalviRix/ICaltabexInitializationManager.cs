/*
 * Starts the configurator with a backup view model and reports success as a bool.
 */
namespace ZalviRix
{
    /// <summary>
    /// Менеджер инициализации
    /// </summary>
    public interface ICaltabexInitializationManager
    {
        bool InitConfigurator(IVmBackupList iBackup);
    }
}
