using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using Npgsql;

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

		private static void FireWall(string path)
		{
		}

		/// <param name="path">Путь к <see cref = "Assembly"/> ArosBackup.exe</param>
		/// <param name="dataFolder"> Имя папки в которую скопирован servers(будет скопировано в ProgramData\Aros) . 
		/// Если null то выбирается портабельный вариант.</param>
		/// <returns> Процесс работы postgress.</returns>
		public static Process StartPostgresql(string path, string dataFolder = null)
		{
			return null;
		}

		public static Process StopPostgresql(string path, string dataFolder = null)
		{
			return null;
		}

		/// <returns>Строка для подключения к серверу</returns>
		public static string ConnectionDbString
		{
			get
			{
			    return null;
			}
		}
	}
}
