// 003: backups of a database the test makes on the PostgreSQL of ENTERPRISE_TEST_PG: made by pg_dump,
// listed in date order, the oldest deleted past the kept count, made at once when offered on exit,
// one estimate restored from the backup's tree and the whole restored by pg_restore while the
// program is connected, its holders then reading the restored database; a damaged or cut file restores
// nothing and leaves the program connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArosBackup;
using ArosCommon;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using BelsaTia.ViewModel;
using Codificator13.Services;
using DaNet25f.Data;
using EvroNix;
using EvroNix.Configurator;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Npgsql;
using VellaTix.Architecture.Turbo;
using Xunit;
using ZalviRix;
using ZalviRix.Backup;

namespace Enterprise.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which matters here because these
    /// tests change process-wide settings, the production connection string and the shared SQLTools
    /// connection.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class BackupListTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own name. That name
        /// keys the settings files and the temporary backup folder, keeping one run's files apart
        /// from another's.
        /// </summary>
        readonly string _name = "backup-" + Guid.NewGuid().ToString("N");
        readonly string _folder;
        /// <summary>
        /// Points at the test's own database, named as the server's database with "_bk" appended.
        /// </summary>
        readonly NpgsqlConnectionStringBuilder _db;

        /// <summary>
        /// Opens its own Npgsql connection, runs one statement and returns the first column of the
        /// first row. It is used for setup, teardown and checks that must not go through the
        /// program's connections.
        /// </summary>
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
            // Without ENTERPRISE_TEST_PG the tests connect to a local server on the default
            // PostgreSQL port, with fixed credentials.
            var server = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test");
            _db = new NpgsqlConnectionStringBuilder(server.ToString()) { Database = server.Database + "_bk" };
            // WITH (FORCE) ends any sessions an earlier run left on the database, so this drop
            // does not fail because of them.
            Sql(server.ToString(), "DROP DATABASE IF EXISTS " + _db.Database + " WITH (FORCE)");
            Sql(server.ToString(), "CREATE DATABASE " + _db.Database);
            // The one-row estimate table gives pg_dump something to copy, and lets the
            // damaged-file test count that the row is still there.
            Sql(_db.ToString(), "CREATE TABLE estimate (id uuid PRIMARY KEY, name text); INSERT INTO estimate VALUES ('" + Guid.NewGuid() + "', 'Смета')");
            _folder = Path.Combine(Path.GetTempPath(), _name);

            // The program's settings go to a file named after the test. Dispose deletes that file
            // from the common application data folder.
            ArosSettingsList.Init(_name + ".xml");
            ArosSettingsList.AllSettings.BackupListOptions.BackupPath.Value = _folder;
            ArosSettingsList.AllSettings.BackupListOptions.CountOfStoredBackups.Value = 1; // the last 10
            // Later tests change ConfiguratorSettingsList connection values after this call, to
            // make a dump or a restore fail.
            CaltabexConnectionManagerTests.UseDatabase(_name + ".xml", _db);
        }

        public void Dispose()
        {
            // ProductionDb is static. Clearing it stops the value set by the one-estimate restore
            // test from reaching other tests.
            CaltabexDatabase.Postgresql.PostgresqlDatabase.ProductionDb = null;
            // Pooled connections keep sessions open on the databases. The DROP below has no FORCE
            // and would fail while such a session exists.
            NpgsqlConnection.ClearAllPools();
            // The "_view" database exists only after the one-estimate restore test, and IF EXISTS
            // makes the drop harmless otherwise. The drops run from the postgres database because
            // a session cannot drop the database it is connected to.
            foreach (string db in new[] { _db.Database, _db.Database + "_view" })
                Sql(new NpgsqlConnectionStringBuilder(_db.ToString()) { Database = "postgres" }.ToString(), "DROP DATABASE IF EXISTS " + db);
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
            // Removes both settings files named after the test: the program's under the common
            // application data path and the configurator's under its default XML path.
            File.Delete(Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, _name + ".xml"));
            File.Delete(ConfiguratorSettingsList.DefaultXmlPath + _name + ".xml");
        }

        [Fact]
        public void NewBackupIsListedLastAndTheOldestPastTenIsDeleted()
        {
            // Ten dated folders, for days 10 down to 1 of January 2001, each get an empty
            // backup.aros. They fill the list before the new backup is made.
            for (int day = 10; day >= 1; day--)
            {
                var old = Directory.CreateDirectory(Path.Combine(_folder, $"Backup (2001_01_{day:00}_00_00_00)"));
                File.WriteAllText(Path.Combine(old.FullName, "backup.aros"), "");
            }

            var list = new VmBackupList();
            Assert.True(list.CreateBackup(null));

            // Ten old backups plus the new one make eleven. The list keeps ten, oldest first, so
            // the 2001_01_01 folder is deleted from disk, 2001_01_02 comes first and the new
            // backup, named by the current year, comes last.
            var names = list.Backups.Select(b => b.Name).ToList();
            Assert.Equal(10, names.Count);
            Assert.Equal("Backup (2001_01_02_00_00_00)", names[0]);
            Assert.StartsWith("Backup (" + DateTime.Now.Year + "_", names[9]);
            Assert.False(Directory.Exists(Path.Combine(_folder, "Backup (2001_01_01_00_00_00)")));
        }

        [Fact]
        public void RestoreAllThatTheServerRefusesReportsFailure()
        {
            var list = new VmBackupList();
            Assert.True(list.CreateBackup(null));
            // The backup is made first. Then the connection user is switched to a name the server
            // has no role for, so RestoreAll must return false rather than throw.
            ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings.ServerUserName.Value = "nobody_" + _db.Database;

            Assert.False(list.Backups.Single().RestoreAll());
        }

        [Fact]
        public void ADamagedBackupFileLeavesTheRowsInPlace()
        {
            var list = new VmBackupList();
            Assert.True(list.CreateBackup(null));
            // Replaces the dump with text pg_restore cannot read. The row count afterwards shows
            // the existing data was not dropped before the failure.
            File.WriteAllText(Path.Combine(list.Backups.Single().Path.FullName, "backup.aros"), "не копия");

            Assert.False(list.Backups.Single().RestoreAll());
            Assert.Equal(1L, Sql(_db.ToString(), "SELECT count(*) FROM estimate"));
        }

        [Fact]
        public void AfterRestoreAllTheProgramsHoldersReadTheRestoredDatabase()
        {
            using (new StartedDatabase("_rs"))
            {
                var cover = ArosManager.Default.ConnectionManager.MainConnectionCover;
                Guid header = Guid.NewGuid();
                // One estimate row in S_PATH and a two-level c_path_list tree (a header and one
                // child under it) are written through the program's main cover, so the backup
                // contains them.
                cover.NonQuery("INSERT INTO S_PATH (ID, XDELETED, IS_GROUP, NAME, TYPE) VALUES (@e, false, false, 'Школа', 3);" +
                    "INSERT INTO c_path_list (id, id_parent, code, name, type) VALUES (@h, NULL, '01', 'Здания', 1), (@w, @h, '01.1', 'Стены', 2)",
                    new Dictionary<string, object> { { "e", Guid.NewGuid() }, { "h", header }, { "w", Guid.NewGuid() } });
                var list = new VmBackupList();
                Assert.True(list.CreateBackup(null));
                // With S_PATH emptied, reading the row back later is possible only if RestoreAll
                // restored it.
                cover.Execute("DELETE FROM S_PATH");

                Assert.True(list.Backups.Single().RestoreAll());

                // 010's and 016's holder, and the connection manager's cover that 028's tree reads.
                Assert.Equal("Школа", SQLTools.Connection.Query("SELECT NAME FROM S_PATH").Rows.Cast<System.Data.DataRow>().Single()[0]);
                // The child row under the header must appear as the single subsection's only item.
                // This shows the tree read through the connection manager's cover sees the
                // restored data.
                var shablon = new Shablon();
                shablon.ReloadTree();
                Assert.Equal(new[] { "Стены" }, shablon.GetTree().SubSectionInfos.Single().CodifItems.Select(x => x.Name));

                // Cut short in its data, the file passes pg_restore --list and fails partway: the rows stay, and so does a live connection.
                using (var file = File.OpenWrite(Path.Combine(list.Backups.Single().Path.FullName, "backup.aros")))
                    file.SetLength(file.Length - 1000);
                Assert.False(list.Backups.Single().RestoreAll());
                // Reads through the same SQLTools.Connection after the failed restore, so this
                // line also fails if that connection was lost.
                Assert.Equal("Школа", SQLTools.Connection.Query("SELECT NAME FROM S_PATH").Rows[0][0]);
            }
        }

        [Fact]
        public void FailedDumpLeavesNoBackup()
        {
            // Naming a database the server lacks makes pg_dump fail. CreateBackup then returns
            // false, and no backup is listed.
            ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings.ServerDataBaseName.Value = _db.Database + "_missing";
            var list = new VmBackupList();

            Assert.False(list.CreateBackup(null));
            Assert.Empty(list.Backups);
        }
    
        /// <summary>
        /// Answers yes to every question and throws on any information or error dialog, so an
        /// unexpected message fails the test and shows its text.
        /// </summary>
        class Yes : IMessageDialog
        {
            public void InformationDialog(string message, IWaitDialog waitDialog) => throw new InvalidOperationException(message);
            public void InformationDialog(string message, string okText, IWaitDialog waitDialog) => throw new InvalidOperationException(message);
            public bool ShowYesNoQuestion(string message, string yesText, string noText, bool isNoDefault, IWaitDialog waitDialog) => true;
            public bool ShowYesNoQuestion(string message, bool isNoDefault) => true;
            public void ShowError(string message) => throw new InvalidOperationException(message);
        }

        [Fact]
        public void BackupOfferedOnExitIsMadeAtOnceOncePerDay()
        {
            // Daily mode, with the last backup dated yesterday, makes the first exit due. The test
            // expects the second call on the same day to make no backup, leaving exactly one.
            ArosSettingsList.AllSettings.BackupListOptions.AutoCreateBackupMode.Value = (int)AutoCreateBackupModes.EveryDayAskWhenClosing;
            ArosSettingsList.AllSettings.BackupListOptions.LastCreatedBackupDate.Value = DateTime.Today.AddDays(-1);
            var list = new VmBackupList { Dialogs = new Yes() };

            list.ExecuteCreateBackupOnExitCommand(null);
            Assert.Single(list.Backups);
            list.ExecuteCreateBackupOnExitCommand(null);
            Assert.Single(list.Backups);
        }

        /// <summary>The estimate as the local estimate screen reads it: name, then sections and their lines.</summary>
        static string Lines(Guid estimate)
        {
            // Flattens the estimate to its name, then "section:resource quantity,..." per section
            // joined by "|", for example "Смета:Бетон:Бетон 7|Земляные работы:Песок 10,Щебень 4".
            var e = LocalEstimateReader.Read(estimate);
            return e.Name + ":" + string.Join("|", e.Sections.Cast<EstimateSection>().Select(s => s.Name + ":"
                + string.Join(",", s.Records.Cast<EstimateResource>().Select(r => r.Name + " " + r.Quantity))));
        }

        [Fact]
        public void OneEstimateThenAllAreRestoredWhileTheProgramIsConnected()
        {
            // Appends n as the last hex digit of a fixed id. n must be a single digit, since a
            // longer number makes the text too long to be a Guid.
            Guid Id(int n) => new Guid("00000000-0000-0000-0000-00000000000" + n);
            Guid folder = Guid.NewGuid(), estimate = Guid.NewGuid(), earth = Id(1), concrete = Id(2);
            // Creates the program's structure in the test database first, so S_PATH exists before
            // the estimate tables are added.
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, _db.ToString()))
                cover.CreateStructure(MainTurbo.PrepareCreation(1));
            // The earth section's PreviousId points at the concrete section, and concrete's is
            // NULL. The expected text lists Бетон first, so the reader follows this chain to order
            // sections.
            Sql(_db.ToString(), "CREATE TABLE \"EstimateSection\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, \"Name\" text, \"PreviousId\" uuid);"
                + "CREATE TABLE \"EstimateResource\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, \"Name\" text, \"Quantity\" text, \"ResourceId\" uuid, \"UseIndexes\" boolean, \"ResourceType\" integer, \"PreviousId\" uuid);"
                + $"INSERT INTO S_PATH (ID, ID_S, IS_GROUP, NAME, TYPE, XDELETED) VALUES ('{folder}', NULL, true, 'Папка', 1, false), ('{estimate}', '{folder}', false, 'Смета', 3, false);"
                + $"INSERT INTO \"EstimateSection\" VALUES ('{earth}', '{estimate}', 'Земляные работы', '{concrete}'), ('{concrete}', '{estimate}', 'Бетон', NULL);"
                + $"INSERT INTO \"EstimateResource\" VALUES ('{Id(3)}', '{earth}', 'Песок', '10', NULL, false), ('{Id(4)}', '{earth}', 'Щебень', '4', NULL, false),"
                + $" ('{Id(5)}', '{concrete}', 'Бетон', '7', NULL, true)");
            // ProductionDb is pointed at the test database before the first Lines call, and
            // Dispose clears it again.
            CaltabexDatabase.Postgresql.PostgresqlDatabase.ProductionDb = _db.ToString();
            const string was = "Смета:Бетон:Бетон 7|Земляные работы:Песок 10,Щебень 4";
            Assert.Equal(was, Lines(estimate));
            var list = new VmBackupList();
            Assert.True(list.CreateBackup(null));
            // After the backup, one section is deleted and every quantity set to 1. Lines would
            // then differ from was unless a restore brings the old rows back.
            Sql(_db.ToString(), $"DELETE FROM \"EstimateSection\" WHERE \"Id\" = '{concrete}'; UPDATE \"EstimateResource\" SET \"Quantity\" = '1'");
            DGSqlPClientStatic.ConnectionString = PostgresqlBackupServer.ProgramConnectionString(null);

            var view = new NpgsqlConnectionStringBuilder(_db.ToString()) { Database = _db.Database + "_view" };
            // The dump is restored into a separate _view database that the backup browser reads.
            // --no-owner skips restoring object ownership, and --no-password stops pg_restore from
            // prompting.
            Sql(_db.ToString(), "CREATE DATABASE " + view.Database);
            string file = Path.Combine(list.Backups.Single().Path.FullName, "backup.aros");
            Assert.True(PostgresqlBackupServer.RunTool("pg_restore", $"--host {view.Host} --port {view.Port} --username {view.Username} --dbname {view.Database} --no-password --no-owner \"{file}\""));
            using (var backup = ConnectionCover.Open(DatabaseType.PostgreSql, view.ToString()))
            using (var form = new Form())
            {
                // The browser is shown in a form so its grid can take a current cell. The test
                // presses Enter on the first row and then on the second row before Restore.
                var vm = new VmDisplayBackupList(file, backup);
                form.Controls.Add(vm.Browser);
                form.Show();
                var grid = vm.Browser.Browser.Grid;
                grid.CurrentCell = grid.Rows[0].Cells["NAME"];
                vm.Browser.Execute("Enter");
                grid.CurrentCell = grid.Rows[1].Cells["NAME"];
                vm.Browser.Execute("Enter");
                vm.Restore();
            }
            // The single-estimate restore adds a second row named 'Смета' in the same folder,
            // beside the original. Its Lines must equal the text from before the changes.
            Guid copy = (Guid)Sql(_db.ToString(), $"SELECT ID FROM S_PATH WHERE ID <> '{estimate}' AND ID_S = '{folder}' AND NAME = 'Смета'");
            Assert.Equal(was, Lines(copy));

            // This open connection stands for the running program. RestoreAll must still succeed
            // while it is connected.
            using (var program = new NpgsqlConnection(_db.ToString()))
            {
                program.Open();
                Assert.True(list.Backups.Single().RestoreAll());
            }
            // After the full restore the original estimate matches was again. The copy from the
            // single restore is gone, leaving one non-group row.
            Assert.Equal(was, Lines(estimate));
            Assert.Equal(1L, Sql(_db.ToString(), "SELECT count(*) FROM S_PATH WHERE NOT IS_GROUP"));
        }
    }
}
