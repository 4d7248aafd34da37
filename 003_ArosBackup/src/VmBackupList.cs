using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.ModeCreateBackup;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using ZalviRix;
using TalbeTro;
using DaNet25f.Data;
using LeaderSettings;
using Microsoft.Win32;
using Npgsql;

namespace ArosBackup
{
	/// <summary>
	/// Список резервных копий.
	/// </summary>
	public class VmBackupList : SimpleVM, IVmBackupList
	{
		private Dictionary<string, DirectoryInfo> _directoriesWithBuckupBases;
		private readonly BackupItemComparer _comparer;

		private ICommand _createBackupCommand;
		private ICommand _setBackupsPathCommand;
		private ICommand _createBackupOnExitCommand;

		public VmBackupList()
		{

		}

		/// <summary>
		/// Создает файл из ресурса
		/// </summary>
		/// <param name="resourceName">имя ресурса </param>
		/// <param name="fileName">имя исходного файла</param>
		private static void WriteResourceToFile(string resourceName, string fileName)
		{
		}

		public bool CreateBackup(IWaitDialog waitDialog)
		{
			return true;
		}
		public void ExecuteCreateBackupCommand(IWaitDialog waitDialog)
		{
			return;
		}

		/// <summary>
		/// Удалить папку и все вложенные.
		/// </summary>
		/// <param name="folder"></param>
		static void DeleteFolder(string folder)
		{
		}

		private void DeleteOldBackups()
		{
			return;
		}

		/// <summary>
		/// Найденные резервные копии. 
		/// </summary>
		public IEnumerable<VmBackupItem> Backups
		{
			get { 
                return null; }
		}
		/// <summary>
		/// Текущий путь, по которому ведется поиск резервных копий
		/// </summary>
		public string BackupsPath { get; set; }
		/// <summary>
		/// Папки , которые содержат резервные копии.
		/// </summary>
		private Dictionary<string, DirectoryInfo> DirectoriesWithBuckupBases
		{
			get;
			set;
		}
		/// <summary>
		/// Поиск резервных копий.
		/// </summary>
		public void FindBackups()
		{
			return;
		}
		public ICommand CreateBackupCommand
		{
			get { 
                return null; }
			private set { }
		}
		public ICommand SetBackupsPathCommand
		{
			get { 
                return null; }
			private set {  }
		}

		void ExecuteSetBackupsPathCommand()
		{
			return;
		}

		public IEnumerable<StoreBackupSettings> AllBackupStoreSettingses
		{
			get
			{
				return new List<StoreBackupSettings>
							{
								StoreBackupSettings.USE_NETWORK_BACKUP_PATH,
								StoreBackupSettings.USE_LOCAL_BACKUP_PATH
							};
			}
		}

		/// <summary>
		/// Текущая настройка хранения резервных копий.
		/// </summary>
		public StoreBackupSettings CurrentStoreBackupSettings { get; set; }


		public IEnumerable<CreateBackupModeSettings> AllCreateBackupModeSettingses
		{
			get { return new List<CreateBackupModeSettings> 
					{ 
						CreateBackupModeSettings.CREATE_BACKUP_ON_EXIT,
						CreateBackupModeSettings.CREATE_BACKUP_BY_PERIOD,
						CreateBackupModeSettings.CREATE_BACKUP_BY_TWO_PERIODS
					}; }
		}

		/// <summary>
		/// Текущая настройка создания резервной копии
		/// </summary>
		public CreateBackupModeSettings CurrentBackupModeSettings { get; set; }

		/// <summary>
		/// Дата и время создания последней резервной копии
		/// </summary>
		public DateTime LastCreateBuckupTime { get; set; }

		public ICommand CreateBackupOnExitCommand
		{
			get;
			private set;
		}
		public bool? NeedCreateBackupOnExit
		{
			get
			{
			    return null;
			}
		}
		private void ExecuteCreateBackupOnExitCommand(IWaitDialog waitDialog)
		{
			return;
		}

		/// <summary>
		/// IP адрес сервера postgres.
		/// </summary>
		public string IpAdress { get; set; }
		public int Port { get; set; }

		private VmBackupItem SelectBackupItems(DirectoryInfo i)
		{
			return null;
		}
	}
}
