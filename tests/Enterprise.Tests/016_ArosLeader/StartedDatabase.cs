// Test helper: a new database that the start (016 ProgramDatabases.Open) has made and handed to the
// program's holders, through the connection settings; afterwards the holders are given back and the
// database is dropped.
using System;
using System.IO;
using ArosBackup;
using ArosLeader;
using CaltabexDatabase;
using CaltabexDatabase.Postgresql;
using Codificator13.ViewModel.Commands.Logic;
using DaNet25f.Data;
using EvroNix.Configurator;
using Npgsql;
using ZalviRix;

namespace Enterprise.Tests
{
    internal sealed class StartedDatabase : IDisposable
    {
        /// <summary>
        /// The connection settings start from Fakes.Pg, and the constructor appends the suffix to
        /// the database name.
        /// </summary>
        public readonly NpgsqlConnectionStringBuilder Db = new NpgsqlConnectionStringBuilder(Fakes.Pg);
        /// <summary>
        /// A unique settings file name keeps parallel or leftover runs from reading each other's
        /// settings.
        /// </summary>
        private readonly string _settings = "start-" + Guid.NewGuid() + ".xml";
        /// <summary>
        /// The current connection and connection strings are held here so Dispose can hand them
        /// back.
        /// </summary>
        private readonly (FenroTro.DaData.IConnectionCover, string, string, string, string) _held = (SQLTools.Connection, DGSqlPClientStatic.ConnectionString,
            ReferenceConnection.ConnectionString, ConnectionCovers.ConnectionString, PostgresqlDatabase.ProductionDb);
        private readonly SettingsInterfaces.Configurator.IConfiguratorSettingsList _heldSettings = ConfiguratorSettingsList.AllSettings;

        /// <summary>
        /// WITH (FORCE) ends other sessions on a database left from an earlier run so it can be
        /// dropped. The new database is created empty and named in the settings, and only then is
        /// ProgramDatabases.Open called.
        /// </summary>
        public StartedDatabase(string suffix)
        {
            Db.Database += suffix;
            Server("DROP DATABASE IF EXISTS " + Db.Database + " WITH (FORCE)");
            Server("CREATE DATABASE " + Db.Database);
            CaltabexConnectionManagerTests.UseDatabase(_settings, Db);
            ProgramDatabases.Open();
        }

        public void Dispose()
        {
            ArosManagerInstaller.Install((ICaltabexConnectionManager)null, true);
            VmBackupItem.AllRestored = null;
            // The connection made by the start is disposed before the held one is put back in its
            // place.
            SQLTools.Connection.Dispose();
            (SQLTools.Connection, DGSqlPClientStatic.ConnectionString, ReferenceConnection.ConnectionString, ConnectionCovers.ConnectionString,
                PostgresqlDatabase.ProductionDb) = _held;
            ConfiguratorSettingsList.AllSettings = _heldSettings;
            // Pooled Npgsql connections are cleared before the database they point at is dropped.
            NpgsqlConnection.ClearAllPools();
            Server("DROP DATABASE " + Db.Database + " WITH (FORCE)");
            File.Delete(ConfiguratorSettingsList.DefaultXmlPath + _settings);
        }

        /// <summary>
        /// Runs the statement through the server's "postgres" database, because PostgreSQL cannot
        /// create or drop the database a session is connected to.
        /// </summary>
        private void Server(string sql)
        {
            using (var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Db.ToString()) { Database = "postgres" }.ToString()))
            {
                connection.Open();
                new NpgsqlCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }
}
