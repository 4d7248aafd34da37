/*
 * Holds the backup settings for a tree form: the database connection (user, password, host, port,
 * database name), the automatic backup mode, how many backups to keep, when the last one was made
 * and where backups are written. Each setting is an option object that pairs a stored key with a
 * value. InitDefaults, run after every load, extends the base defaults and gives each option here
 * that is still missing a fresh default.
 */
using System;
using System.Runtime.Serialization;
using SettingsInterfaces;
using SettingsInterfaces.Configurator;
using EvroNix.Configurator;

namespace EvroNix
{
   [DataContract]
   // Хранит набор параметров листа.
   public class BackupListOptionContainer:CommonTreeFormOptionContainer, IBackupListOptionContainer
   {
       #region IBackupListOptionContainer Members
       [DataMember(Order = 4)]
       public IOption<string> UserName { get; set; }
       [DataMember(Order = 5)]
       public IPasswordOption Password { get; set; }
       [DataMember(Order = 6)]
       public IOption<string> IpAdress { get; set; }
       [DataMember(Order = 7)]
       public IOption<int> Port { get; set; }
       [DataMember(Order = 8)]
       public IOption<string> DataBaseName { get; set; }
       [DataMember(Order = 9)]
       public IOption<int> AutoCreateBackupMode { get; set; }
       [DataMember(Order = 10)]
       public IOption<int> CountOfStoredBackups { get; set; }
       [DataMember(Order = 11)]
       public IOption<DateTime> LastCreatedBackupDate { get; set; }
       [DataMember(Order = 12)]
       public IOption<string> BackupPath { get; set; }
       private static string GetDefaultBackupPath()
       {
           // The default folder is derived from the current user's My Documents path, read when
           // the defaults are built, with the {0} placeholder filled by that path.
           return string.Format(@"{0}\Док И\Backups", System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments));
       }
       
       #endregion
       protected override void InitDefaults()
       {
           // Runs the base class defaults first; the assignments below cover only the members
           // declared in this class, and only those the loaded data lacked.
           base.InitDefaults();
           if (UserName == null) UserName = new Option<string>("UserName", "");
           if (Password == null) Password = new PasswordOption("Password", "");
           if (IpAdress == null) IpAdress = new Option<string>("ipAdress", "127.0.0.1");
           if (Port == null) Port = new Option<int>("port", 5432);
           if (DataBaseName == null) DataBaseName = new Option<string>("dbName", "DocII");
           // The mode is stored as an int cast from the AutoCreateBackupModeValues enum.
           if (AutoCreateBackupMode == null) AutoCreateBackupMode = new Option<int>("autoCreateBackupMode", (int)AutoCreateBackupModeValues.None);
           if (CountOfStoredBackups == null) CountOfStoredBackups = new Option<int>("countOfStoredBackups", 3);
           if (LastCreatedBackupDate == null) LastCreatedBackupDate = new Option<DateTime>("lastCreatedBackupDate", DateTime.Today);
           if (BackupPath == null) BackupPath = new Option<string>("backupPath", GetDefaultBackupPath());
       }
   }
}
