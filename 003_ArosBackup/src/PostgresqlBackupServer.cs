using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using EvroNix.Configurator;
using Npgsql;
using SolroTro;

namespace ArosBackup
{
	public static class PostgresqlBackupServer
	{
		public static string DatabaseName;
		public static string EstimateSchemaName;
		public static string FolderSchemaName;
		public static int PortablePort;

		static PostgresqlBackupServer()
		{
			DatabaseName = "Aros";
			EstimateSchemaName = "Estimates";
			FolderSchemaName = "Folders";
			PortablePort = 9888;
		}

		/// <summary>
		/// Разрешает входящие подключения к postgres.exe сервера из папки path (только Windows, только администратор;
		/// без прав администратора об этом говорится, пока пользователь не скроет сообщение).
		/// </summary>
		private static void FireWall(string path)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return;
			if (!new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
			{
				TalbeTro.MessageDialog.ShowInformation("Программа запущена не с правами администратора: правило брандмауэра для сервера PostgreSQL не создано.",
					null, EvroNix.ArosSettingsList.AllSettings.DialogsVisibilityOptions.ShowProgramNeedAdminRightInformation);
				return;
			}
			Run("netsh", "advfirewall firewall add rule name=\"ArosBackup PostgreSQL\" dir=in action=allow program=\""
				+ Path.Combine(path, "bin", "postgres.exe") + "\"");
		}

		/// <summary>
		/// Запускает программу и ждет ее завершения; пароль сервера передается через PGPASSWORD.
		/// </summary>
		internal static Process Run(string fileName, string arguments, string password = null)
		{
			var info = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, CreateNoWindow = true };
			if (password != null)
				info.EnvironmentVariables["PGPASSWORD"] = password;
			Process process = Process.Start(info);
			process.WaitForExit();
			return process;
		}

		/// <summary>
		/// Запускает pg_dump или pg_restore (из поставляемого сервера, если он есть, иначе из PATH)
		/// с параметрами подключения программы; true - если программа завершилась успешно.
		/// </summary>
		internal static bool RunTool(string tool, string arguments)
		{
			string bundled = Path.Combine(Config.WorkingDirectoryPath, "bin", tool);
			if (File.Exists(bundled + ".exe"))
				tool = bundled + ".exe";
			else if (File.Exists(bundled))
				tool = bundled;
			var settings = ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings;
			string password = settings.IsPortable.Value ? settings.PortablePassword.Value : settings.ServerPassword.Value;
			using (Process process = Run(tool, arguments, password))
				return process.ExitCode == 0;
		}

		/// <summary>
		/// Строка подключения Npgsql к базе database сервера программы.
		/// </summary>
		public static string ProgramConnectionString(string database)
		{
			var settings = ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings;
			bool portable = settings.IsPortable.Value;
			return new NpgsqlConnectionStringBuilder
			{
				Host = portable ? settings.PortableIpAdress.Value : settings.ServerIpAdress.Value,
				Port = portable ? settings.PortablePort.Value : settings.ServerPort.Value,
				Username = portable ? settings.PortableUserName.Value : settings.ServerUserName.Value,
				Password = portable ? settings.PortablePassword.Value : settings.ServerPassword.Value,
				Database = database ?? (portable ? settings.PortableDataBaseName.Value : settings.ServerDataBaseName.Value)
			}.ToString();
		}

		/// <param name="path">Путь к <see cref = "Assembly"/> ArosBackup.exe</param>
		/// <param name="dataFolder"> Имя папки в которую скопирован servers(будет скопировано в ProgramData\Aros) . 
		/// Если null то выбирается портабельный вариант.</param>
		/// <returns> Процесс работы postgress.</returns>
		public static Process StartPostgresql(string path, string dataFolder = null)
		{
			string server = dataFolder ?? Path.GetFullPath(path + Config.DatabaseFolder);
			FireWall(server);
			return Run(Path.Combine(server, Config.PgCtlPath), "start -w -D \"" + Path.Combine(server, Config.DataFolder)
				+ "\" -o \"-p " + PortablePort + "\"");
		}

		public static Process StopPostgresql(string path, string dataFolder = null)
		{
			string server = dataFolder ?? Path.GetFullPath(path + Config.DatabaseFolder);
			return Run(Path.Combine(server, Config.PgCtlPath), "stop -w -m fast -t " + Config.StopTimeout + " -D \""
				+ Path.Combine(server, Config.DataFolder) + "\"");
		}

		/// <returns>Строка для подключения к серверу</returns>
		public static string ConnectionDbString
		{
			get
			{
				return new NpgsqlConnectionStringBuilder
				{
					Host = "127.0.0.1", Port = PortablePort, Database = DatabaseName, Username = "postgres"
				}.ToString();
			}
		}
	}
}
