// Stands in for the missing ArosCommon library: when a backup is made (003's backup settings list
// these in a combo box).
namespace ArosCommon.ModeCreateBackup
{
    public enum CreateBackupModeSettings
    {
        CREATE_BACKUP_ON_EXIT,
        CREATE_BACKUP_BY_PERIOD,
        CREATE_BACKUP_BY_TWO_PERIODS
    }
}
