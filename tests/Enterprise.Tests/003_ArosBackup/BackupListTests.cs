// 003: backups of a database the test makes on the PostgreSQL of ENTERPRISE_TEST_PG: made by pg_dump,
// listed in date order, the oldest deleted past the kept count, and restored whole by pg_restore.
using System;
using System.IO;
using System.Linq;
using ArosBackup;
using EvroNix;
using EvroNix.Configurator;
using Npgsql;
using Xunit;

namespace Enterprise.Tests
{
    public class BackupListTests : IDisposable
    {
        readonly string _name = "backup-" + Guid.NewGuid().ToString("N");
        readonly string _folder;
        readonly NpgsqlConnectionStringBuilder _db;

        static object Sql(string connectionString, string sql)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        public BackupListTests()
        {
            var server = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test");
            _db = new NpgsqlConnectionStringBuilder(server.ToString()) { Database = _name.Replace('-', '_') };
            Sql(server.ToString(), "CREATE DATABASE " + _db.Database);
            Sql(_db.ToString(), "CREATE TABLE estimate (id uuid PRIMARY KEY, name text); INSERT INTO estimate VALUES ('" + Guid.NewGuid() + "', 'Смета')");
            _folder = Path.Combine(Path.GetTempPath(), _name);

            ArosSettingsList.Init(_name + ".xml");
            ArosSettingsList.AllSettings.BackupListOptions.BackupPath.Value = _folder;
            ArosSettingsList.AllSettings.BackupListOptions.CountOfStoredBackups.Value = 1; // the last 10
            CaltabexConnectionManagerTests.UseDatabase(_name + ".xml", _db);
        }

        public void Dispose()
        {
            NpgsqlConnection.ClearAllPools();
            Sql(new NpgsqlConnectionStringBuilder(_db.ToString()) { Database = "postgres" }.ToString(), "DROP DATABASE IF EXISTS " + _db.Database);
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
            File.Delete(Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, _name + ".xml"));
            File.Delete(ConfiguratorSettingsList.DefaultXmlPath + _name + ".xml");
        }

        [Fact]
        public void NewBackupIsListedLastAndTheOldestPastTenIsDeleted()
        {
            for (int day = 10; day >= 1; day--)
            {
                var old = Directory.CreateDirectory(Path.Combine(_folder, $"Backup (2001_01_{day:00}_00_00_00)"));
                File.WriteAllText(Path.Combine(old.FullName, "backup.aros"), "");
            }

            var list = new VmBackupList();
            Assert.True(list.CreateBackup(null));

            var names = list.Backups.Select(b => b.Name).ToList();
            Assert.Equal(10, names.Count);
            Assert.Equal("Backup (2001_01_02_00_00_00)", names[0]);
            Assert.StartsWith("Backup (" + DateTime.Now.Year + "_", names[9]);
            Assert.False(Directory.Exists(Path.Combine(_folder, "Backup (2001_01_01_00_00_00)")));
        }

        [Fact]
        public void RestoreAllBringsBackTheBackedUpRows()
        {
            var list = new VmBackupList();
            Assert.True(list.CreateBackup(null));
            Sql(_db.ToString(), "DELETE FROM estimate");

            Assert.True(list.Backups.Single().RestoreAll());

            Assert.Equal("Смета", Sql(_db.ToString(), "SELECT name FROM estimate"));
        }

        [Fact]
        public void FailedDumpLeavesNoBackup()
        {
            ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings.ServerDataBaseName.Value = _db.Database + "_missing";
            var list = new VmBackupList();

            Assert.False(list.CreateBackup(null));
            Assert.Empty(list.Backups);
        }
    }
}
