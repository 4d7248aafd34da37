using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Commands;
using ArosCommon.ModeCreateBackup;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using TalbeTro;
using DaNet25f.Data;
using EvroNix.Configurator;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using GarviTix;
using Microsoft.Win32;
using Npgsql;
using SolroTro;
using Environment = System.Environment;

namespace ArosBackup
{
	/// <summary>
	/// Элемент списка резервных копий
	/// </summary>
	public class VmBackupItem : SimpleVM
	{
		string _name; //Имя папки резервной копии
		DirectoryInfo _path; // Путь к папке резервной копии


		private VmBackupList _list;
		private ICommand _showBackup;
		private ICommand _deleteBackup;
		private ICommand _restoreAllFromBackupCommand;

		public VmBackupItem()
		{
			_showBackup = new DelegateAsyncCommandWithOutParametr(ShowBackupCommand);
			_deleteBackup = new DelegateCommand(ExecuteDeleteCommand);
			_restoreAllFromBackupCommand = new DelegateAsyncCommandWithOutParametr(ExecuteRestoreAllFromBackupCommand);
		}

		public string Name
		{
			get
			{
			    return _name;
			}
			set { _name = value; }
		}

		public DirectoryInfo Path
		{
			get
			{
			    return _path;
			}
			set { _path = value; }
		}

		public VmBackupList BackupList
		{
			get
			{
			    return _list;
			}
			set { _list = value; }
		}

		public ICommand ShowBackup
		{
			get
			{
			    return _showBackup;
			}
			private set { _showBackup = value; }
		}

		public ICommand DeleteBackup
		{
			get
			{
			    return _deleteBackup;
			}
			private set { _deleteBackup = value; }
		}

		public ICommand RestoreAllFromBackupCommand
		{
			get
			{
			    return _restoreAllFromBackupCommand;
			}
			private set { _restoreAllFromBackupCommand = value; }
		}

		/// <summary>
		/// Раздает программе новое подключение после восстановления всей базы, удачного или нет: при удаче
		/// прежние подключения программы завершены (CreateDatabase) и база заменена восстановленной, при
		/// неудаче база и ее подключения прежние. Задается при старте (016 ProgramDatabases.Open).
		/// </summary>
		public static Action AllRestored;

		/// <summary>
		/// Закрывает открытые сметы перед восстановлением всей базы, спросив о сохранении измененных
		/// (false - пользователь отменил). Задается главным окном (016 MainDockWindow).
		/// </summary>
		public static Func<bool> EstimatesClosing;

		string BackupFile
		{
			get { return System.IO.Path.Combine(_path.FullName, VmBackupList.BackupFileName); }
		}

		private void ExecuteRestoreAllFromBackupCommand(IWaitDialog waitDialog)
		{
			if (!MessageDialog.ShowYesNoQuestion("Восстановить базу из резервной копии " + Name + "? Текущие данные будут заменены.", waitDialog))
				return;
			if (EstimatesClosing != null && !Application.Current.Dispatcher.Invoke(EstimatesClosing))
				return;
			if (waitDialog != null)
				waitDialog.SetMessage("Восстановление базы из резервной копии...");
			if (!RestoreAll())
				MessageDialog.ShowInformation("Не удалось восстановить базу из резервной копии.", waitDialog);
		}

		/// <summary>
		/// Загружает резервную копию (pg_restore) в новую базу с другим именем и только при успехе
		/// ставит ее на место базы программы. Файл копии сначала читается (pg_restore --list):
		/// поврежденный или недочитанный файл базу программы не трогает. При любом исходе программа
		/// получает новое подключение (AllRestored).
		/// </summary>
		internal bool RestoreAll()
		{
			try
			{
				if (!PostgresqlBackupServer.RunTool("pg_restore", "--list \"" + BackupFile + "\""))
					return false;
				string database = new NpgsqlConnectionStringBuilder(PostgresqlBackupServer.ProgramConnectionString(null)).Database;
				string restored = database + "_restore", server = PostgresqlBackupServer.ProgramConnectionString("postgres");
				CreateDatabase(server, restored);
				if (!PostgresqlBackupServer.RunTool("pg_restore", ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings
					.PgRestoreConnectionString(BackupFile).Replace("--dbname " + database + " ", "--dbname " + restored + " ")))
				{
					CreateDatabase(server, restored, null);
					return false;
				}
				CreateDatabase(server, database, "ALTER DATABASE " + Quote(restored) + " RENAME TO {0}");
				return true;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.TraceError(e.ToString());
				return false;
			}
			finally
			{
				NpgsqlConnection.ClearAllPools();
				if (AllRestored != null)
					AllRestored();
			}
		}

		static string Quote(string database)
		{
			return "\"" + database.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Удаляет базу database (если есть) и создает ее пустой; server - подключение к служебной базе сервера.
		/// Свободные подключения программы закрываются, прочие подключения к базе (и занятые программой) завершаются.
		/// create - команда, ставящая новую базу на место удаленной ({0} - ее имя: CREATE или RENAME TO); null - только удалить.
		/// </summary>
		static void CreateDatabase(string server, string database, string create = "CREATE DATABASE {0}")
		{
			string name = Quote(database);
			NpgsqlConnection.ClearAllPools();
			using (var connection = new NpgsqlConnection(server))
			{
				connection.Open();
				using (var command = new NpgsqlCommand("SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = @database AND pid <> pg_backend_pid()", connection))
				{
					command.Parameters.AddWithValue("database", database);
					command.ExecuteNonQuery();
				}
				using (var command = new NpgsqlCommand("DROP DATABASE IF EXISTS " + name, connection))
					command.ExecuteNonQuery();
				if (create != null)
					using (var command = new NpgsqlCommand(string.Format(create, name), connection))
						command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Показать резервную копию: копия поставляемого сервера во временной папке запускается на
		/// PortablePort, резервная копия загружается в его базу DatabaseName и показывается списком смет.
		/// </summary>
		private void ShowBackupCommand(IWaitDialog waitDialog)
		{
			string tempFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ArosBackup" + Guid.NewGuid().ToString("N"));
			string serverFolderInTemp = System.IO.Path.Combine(tempFolder, "server");
			if (!File.Exists(Config.PgCtlFullPath) && !File.Exists(Config.PgCtlFullPath + ".exe"))
			{
				MessageDialog.ShowInformation("Резервную копию показать нельзя: нет поставляемого сервера PostgreSQL (" + Config.WorkingDirectoryPath + ").", waitDialog);
				return;
			}
			try
			{
				if (waitDialog != null)
					waitDialog.SetMessage("Загрузка резервной копии...");
				CopyFolder(new DirectoryInfo(Config.WorkingDirectoryPath), serverFolderInTemp);
				PostgresqlBackupServer.StartPostgresql(Config.StartupPath, serverFolderInTemp).Dispose();
				var server = new NpgsqlConnectionStringBuilder(PostgresqlBackupServer.ConnectionDbString) { Database = "postgres" };
				CreateDatabase(server.ToString(), PostgresqlBackupServer.DatabaseName);
				PostgresqlBackupServer.RunTool("pg_restore", string.Format("--host {0} --port {1} --username {2} --dbname {3} --no-password --no-owner \"{4}\"",
					server.Host, server.Port, server.Username, PostgresqlBackupServer.DatabaseName, BackupFile));
				using (var connection = ConnectionCover.Open(DatabaseType.PostgreSql, PostgresqlBackupServer.ConnectionDbString))
					Application.Current.Dispatcher.Invoke((Action)(() =>
						DialogCreator.Instance.ShowDialog(new VmDisplayBackupList(BackupFile, connection))));
			}
			finally
			{
				ShowBackupCommandClean(serverFolderInTemp, tempFolder);
			}
		}

		static void CopyFolder(DirectoryInfo source, string target)
		{
			Directory.CreateDirectory(target);
			foreach (FileInfo file in source.GetFiles())
				file.CopyTo(System.IO.Path.Combine(target, file.Name));
			foreach (DirectoryInfo folder in source.GetDirectories())
				CopyFolder(folder, System.IO.Path.Combine(target, folder.Name));
		}

		private void ShowBackupCommandClean(string serverFolderInTemp, string tempFolder)
		{
			if (Directory.Exists(serverFolderInTemp))
				PostgresqlBackupServer.StopPostgresql(Config.StartupPath, serverFolderInTemp).Dispose();
			if (Directory.Exists(tempFolder))
				Directory.Delete(tempFolder, true);
		}

		/// <summary>
		/// Удалить резервную копию
		/// </summary>
		private void ExecuteDeleteCommand()
		{
			if (!MessageDialog.ShowYesNoQuestion("Удалить резервную копию " + Name + "?"))
				return;
			Directory.Delete(_path.FullName, true);
			_list.FindBackups();
		}
	}
}
