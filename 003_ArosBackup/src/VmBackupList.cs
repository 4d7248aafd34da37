using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Commands;
using ArosCommon.ModeCreateBackup;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using ZalviRix;
using ZalviRix.Backup;
using TalbeTro;
using DaNet25f.Data;
using EvroNix;
using EvroNix.Configurator;
using GarviTix;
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

		/// <summary>
		/// Имя файла выгрузки базы в папке резервной копии.
		/// </summary>
		internal const string BackupFileName = "backup.aros";

		public VmBackupList()
		{
			_comparer = new BackupItemComparer();
			var options = ArosSettingsList.AllSettings.BackupListOptions;
			BackupsPath = options.BackupPath.Value;
			LastCreateBuckupTime = options.LastCreatedBackupDate.Value;
			IpAdress = options.IpAdress.Value;
			Port = options.Port.Value;
			_createBackupCommand = new DelegateAsyncCommandWithOutParametr(ExecuteCreateBackupCommand);
			_setBackupsPathCommand = new DelegateCommand(ExecuteSetBackupsPathCommand);
			CreateBackupOnExitCommand = new DelegateAsyncCommandWithOutParametr(ExecuteCreateBackupOnExitCommand);
			FindBackups();
		}

		/// <summary>
		/// Создает файл из ресурса
		/// </summary>
		/// <param name="resourceName">имя ресурса </param>
		/// <param name="fileName">имя исходного файла</param>
		private static void WriteResourceToFile(string resourceName, string fileName)
		{
		}

		/// <summary>
		/// Выгружает базу программы (pg_dump) в новую папку "Backup (yyyy_MM_dd_HH_mm_ss)" по пути BackupsPath,
		/// затем удаляет лишние старые копии.
		/// </summary>
		public bool CreateBackup(IWaitDialog waitDialog)
		{
			if (waitDialog != null)
				waitDialog.SetMessage("Создание резервной копии...");
			string folder = Path.Combine(BackupsPath, "Backup (" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ")");
			Directory.CreateDirectory(folder);
			string arguments = ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings
				.PgpDumpConnectionString(Path.Combine(folder, BackupFileName));
			if (!PostgresqlBackupServer.RunTool("pg_dump", arguments))
			{
				DeleteFolder(folder);
				return false;
			}
			LastCreateBuckupTime = DateTime.Now;
			ArosSettingsList.AllSettings.BackupListOptions.LastCreatedBackupDate.Value = LastCreateBuckupTime;
			ArosSettingsList.AllSettings.Save();
			DeleteOldBackups();
			FindBackups();
			return true;
		}
		public void ExecuteCreateBackupCommand(IWaitDialog waitDialog)
		{
			if (!CreateBackup(waitDialog))
				MessageDialog.ShowInformation("Не удалось создать резервную копию.", waitDialog);
		}

		/// <summary>
		/// Удалить папку и все вложенные.
		/// </summary>
		/// <param name="folder"></param>
		static void DeleteFolder(string folder)
		{
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>
		/// Оставляет только последние копии: CountOfStoredBackups хранит CountOfStoredBackupCopies (0 - все, n - последние n*10).
		/// </summary>
		private void DeleteOldBackups()
		{
			var copies = (CountOfStoredBackupCopies)ArosSettingsList.AllSettings.BackupListOptions.CountOfStoredBackups.Value;
			if (copies == CountOfStoredBackupCopies.All)
				return;
			int count = (int)copies * 10;
			FindBackups();
			List<VmBackupItem> backups = Backups.ToList();
			for (int i = 0; i < backups.Count - count; i++)
				DeleteFolder(backups[i].Path.FullName);
		}

		/// <summary>
		/// Найденные резервные копии. 
		/// </summary>
		public IEnumerable<VmBackupItem> Backups
		{
			get { 
                return DirectoriesWithBuckupBases.Values.Select(SelectBackupItems).OrderBy(i => i, _comparer).ToList(); }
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
			get { return _directoriesWithBuckupBases; }
			set { _directoriesWithBuckupBases = value; }
		}
		/// <summary>
		/// Поиск резервных копий.
		/// </summary>
		public void FindBackups()
		{
			var directory = new DirectoryInfo(BackupsPath);
			DirectoriesWithBuckupBases = directory.Exists
				? directory.GetDirectories("*(*)").Where(i => File.Exists(Path.Combine(i.FullName, BackupFileName))).ToDictionary(i => i.Name)
				: new Dictionary<string, DirectoryInfo>();
			OnPropertyChanged("Backups");
		}
		public ICommand CreateBackupCommand
		{
			get { 
                return _createBackupCommand; }
			private set { _createBackupCommand = value; }
		}
		public ICommand SetBackupsPathCommand
		{
			get { 
                return _setBackupsPathCommand; }
			private set { _setBackupsPathCommand = value; }
		}

		void ExecuteSetBackupsPathCommand()
		{
			var dialog = new SaveFileDialog { Title = "Папка резервных копий", FileName = BackupFileName, InitialDirectory = BackupsPath };
			if (dialog.ShowDialog() != true)
				return;
			BackupsPath = Path.GetDirectoryName(dialog.FileName);
			ArosSettingsList.AllSettings.BackupListOptions.BackupPath.Value = BackupsPath;
			ArosSettingsList.AllSettings.Save();
			OnPropertyChanged("BackupsPath");
			FindBackups();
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
		/// <summary>
		/// Через что спрашивается, создавать ли копию при выходе.
		/// </summary>
		public IMessageDialog Dialogs { get; set; } = new MessageDialog();

		/// <summary>
		/// Пора ли предложить резервную копию при выходе (AutoCreateBackupMode: всегда, раз в день, раз в неделю).
		/// </summary>
		public bool? NeedCreateBackupOnExit
		{
			get
			{
				switch ((AutoCreateBackupModes)ArosSettingsList.AllSettings.BackupListOptions.AutoCreateBackupMode.Value)
				{
					case AutoCreateBackupModes.AlwaysAskWhenClosing: return true;
					case AutoCreateBackupModes.EveryDayAskWhenClosing: return LastCreateBuckupTime.Date < DateTime.Today;
					case AutoCreateBackupModes.EveryWeekAskWhenClosing: return LastCreateBuckupTime.Date <= DateTime.Today.AddDays(-7);
				}
				return null;
			}
		}
		/// <summary>
		/// Предлагает копию при выходе и создает ее в вызывающем потоке: главное окно вызывает это при
		/// закрытии, чтобы копия была создана до завершения программы.
		/// </summary>
		public void ExecuteCreateBackupOnExitCommand(IWaitDialog waitDialog)
		{
			if (NeedCreateBackupOnExit == true && Dialogs.ShowYesNoQuestion("Создать резервную копию базы перед выходом?", null, null, false, waitDialog))
				ExecuteCreateBackupCommand(waitDialog);
		}

		/// <summary>
		/// IP адрес сервера postgres.
		/// </summary>
		public string IpAdress { get; set; }
		public int Port { get; set; }

		private VmBackupItem SelectBackupItems(DirectoryInfo i)
		{
			return new VmBackupItem { Name = i.Name, Path = i, BackupList = this };
		}
	}
}
