/*
 * The start's databases: the program's PostgreSQL database, given by the connection settings
 * (ConfiguratorSettingsList), gets what it lacks of the program's structure (009: the main base, the
 * reference books, the codificator and indexes, the regulations' rate, material and machine trees;
 * the record tables of local estimates that 050's bulk commands write, one column per property of
 * the model class) and is handed to every part that reads it; the year
 * base (MS SQL Server) is opened from the appSettings key "YearBase", and its name is the one the
 * year base's queries name (EnvSettings).
 */
using System;
using ArosBackup;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Logger;
using VellaTix.Architecture;
using VellaTix.Architecture.Turbo;
using ZalviRix;

namespace ArosLeader
{
    internal static class ProgramDatabases
    {
        /// <summary>Версия структуры, с которой создаются таблицы.</summary>
        private const int StructureVersion = 1;

        /// <summary>Разделы и строки локальных смет (ArosCore EstimateSection, EstimateResource).</summary>
        // Made up: the product's layout of these tables is not in the repository; a column for each property of the stand-in's model.
        internal const string RecordTables =
            "CREATE TABLE IF NOT EXISTS \"EstimateSection\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, \"Name\" text);" +
            "CREATE TABLE IF NOT EXISTS \"EstimateResource\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, \"Name\" text, \"Quantity\" text," +
            " \"ResourceId\" uuid, \"UseIndexes\" boolean, \"ResourceType\" integer);" +
            "ALTER TABLE \"EstimateResource\" ADD COLUMN IF NOT EXISTS \"ResourceType\" integer;" +
            "ALTER TABLE \"EstimateSection\" ADD COLUMN IF NOT EXISTS \"PreviousId\" uuid; ALTER TABLE \"EstimateResource\" ADD COLUMN IF NOT EXISTS \"PreviousId\" uuid";

        /// <summary>
        /// A database that can't be opened throws InvalidOperationException, whose text says what
        /// is wrong and which connection settings to set.
        /// </summary>
        internal static void Open()
        {
            string program = PostgresqlBackupServer.ProgramConnectionString(null);
            IConnectionCover cover;
            try
            {
                cover = CaltabexConnectionManager.OpenProgramDatabase();
            }
            catch (Exception ex)
            {
                var db = new Npgsql.NpgsqlConnectionStringBuilder(program);
                throw new InvalidOperationException("Не удалось открыть базу данных программы «" + db.Database + "» на " + db.Host + ":" + db.Port
                    + ": " + ex.Message + "\nЗадайте подключение в файле " + EvroNix.Configurator.ConfiguratorSettingsList.DefaultXmlPath
                    + "ConfiguratorSettings.xml: IsPortable и PortableIpAdress, PortablePort, PortableUserName, PortablePassword (в base 64), "
                    + "PortableDataBaseName, либо те же параметры Server… (ServerIpAdress, ServerPort, ServerUserName, ServerPassword, ServerDataBaseName).", ex);
            }
            foreach (IDatabaseStructure structure in new[] { MainTurbo.PrepareCreation(StructureVersion),
                RbMainTurbo.PrepareCreation(StructureVersion), RbIndTurbo.PrepareCreation(StructureVersion),
                RbRegulationsTurbo.PrepareCreation(Guid.Empty, StructureVersion) })
                cover.CreateStructure(structure);
            cover.Execute(RecordTables);
            DaNet25f.Data.SQLTools.Connection = cover;
            DaNet25f.Data.DGSqlPClientStatic.ConnectionString = program;
            CaltabexDatabase.ReferenceConnection.ConnectionString = program;
            Codificator13.ViewModel.Commands.Logic.ConnectionCovers.ConnectionString = program;
            CaltabexDatabase.Postgresql.PostgresqlDatabase.ProductionDb = program;
            ArosManagerInstaller.Install(new CaltabexConnectionManager(), true);
            // После восстановления всей базы (003), удачного или нет, всё это заново: удачное завершило
            // прежние подключения и поставило восстановленную базу на место, при неудаче база и её подключения прежние.
            VmBackupItem.AllRestored = () =>
            {
                DaNet25f.Data.SQLTools.Connection.Dispose();
                Open();
            };
            string year = xArosSprComWriteRead.App.GetExtInput("YearBase");
            if (year.Length == 0)
                return;
            try
            {
                DaNet25f.Data.YearDbHelper.Connection = ConnectionCover.Open(DatabaseType.MsSql, year);
                ArosCommon.EnvSettings.DbName = DaNet25f.Data.YearDbHelper.Connection.Connection.Database;
            }
            catch (Exception ex)
            {
                // A year base that can't be reached is logged; its lists stay closed.
                ExceptionLogger.Write(ex);
            }
        }
    }
}
