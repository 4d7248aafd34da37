// Stands in for the missing ArosCommon library: where the backups are kept (003's backup settings
// list these in a combo box).
namespace ArosCommon.ModeCreateBackup
{
    public enum StoreBackupSettings
    {
        USE_NETWORK_BACKUP_PATH,
        USE_LOCAL_BACKUP_PATH
    }
}
