/*
 * Adds database connection details and backup settings to the layout options of a tree form, so
 * one container serves both the screen layout and backups. The backup settings are a mode, a count
 * of stored backups, the date of the last backup and a path. Password is an IPasswordOption rather
 * than an IOption<string>.
 */
using SettingsInterfaces.Configurator;
using System;

namespace SettingsInterfaces
{
    public interface IBackupListOptionContainer : ICommonTreeFormOptionContainer
    {
        IOption<string> UserName { set; get; }

        IPasswordOption Password { set; get; }

        IOption<string> IpAdress { set; get; }

        IOption<int> Port { set; get; }

        IOption<string> DataBaseName { set; get; }

        IOption<int> AutoCreateBackupMode { set; get; }

        IOption<int> CountOfStoredBackups { set; get; }

        IOption<DateTime> LastCreatedBackupDate { set; get; }

        IOption<string> BackupPath { set; get; }
    }
}
