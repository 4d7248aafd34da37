/*
 * Application-wide settings as public, non-readonly statics, so any code may reassign them: the
 * startup folder, path fragments for the bundled database server, its control tool and data
 * folder, schema name prefixes and a stop timeout.
 */
using System;
using System.IO;
using System.Reflection;

namespace SolroTro
{
    public static class Config
    {
        public static short CurrentEstimateVersion = 1;

        /// <summary>
        /// Set once, when the type is initialized, to the folder holding this assembly.
        /// </summary>
        public static string StartupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string DatabaseFolder = "/../costruction-posgesql/pgsql95";
        public static string PgCtlPath = "bin/pg_ctl";
        public static string DataFolder = "data";

        /// <summary>
        /// Folder of the bundled database server; DatabaseFolder starts with "/", so it is appended
        /// to StartupPath as text (Path.Combine would drop StartupPath).
        /// </summary>
        public static string WorkingDirectoryPath
        {
            get { return Path.GetFullPath(StartupPath + DatabaseFolder); }
        }

        public static string PgCtlFullPath
        {
            get { return Path.Combine(WorkingDirectoryPath, PgCtlPath); }
        }

        /// <summary>
        /// The server's data folder, the database that pg_ctl is pointed at (its -D argument).
        /// </summary>
        public static string ConnectionDbString
        {
            get { return Path.Combine(WorkingDirectoryPath, DataFolder); }
        }

        public static string EstimateSchemaName = "estimate_znsh_v";
        public static string FolderSchemaName = "folder_znsh_v";
        public static Int32 StopTimeout = Convert.ToInt32(2);
    }
}
