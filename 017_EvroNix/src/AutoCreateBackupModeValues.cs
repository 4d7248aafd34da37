/*
 * When a backup is made on its own, stored as an int in BackupListOptionContainer.AutoCreateBackupMode.
 */
namespace EvroNix
{
    enum AutoCreateBackupModeValues
    {
        None
    }
}
