// 016: the connection manager the start installs, over a program database made for the test (named
// after the test database) and given by the connection settings: the find dialog searches through it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArosLeader;
using CommonDialogs;
using CommonDialogsInterfaces.Find;
using EvroNix.Configurator;
using Npgsql;
using ZalviRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit builds an instance per test, so the constructor and Dispose give each test a fresh
    /// database and a fresh settings file.
    /// </summary>
    public class CaltabexConnectionManagerTests : IDisposable
    {
        private readonly NpgsqlConnectionStringBuilder _db = new NpgsqlConnectionStringBuilder(Fakes.Pg);
        private readonly string _settings = "manager-" + Guid.NewGuid() + ".xml";
        private readonly ICaltabexConnectionManager _manager = new CaltabexConnectionManager();

        public CaltabexConnectionManagerTests()
        {
            // The server string is taken before the _cm suffix is added, so the drop and create
            // run on the original test database rather than the one being made.
            string server = _db.ToString();
            _db.Database += "_cm";
            // Run sends each statement separately. PostgreSQL will not run CREATE DATABASE or DROP
            // DATABASE in a transaction block, which a multi-statement command would form.
            Run(server, "DROP DATABASE IF EXISTS " + _db.Database + " WITH (FORCE); CREATE DATABASE " + _db.Database);
            UseDatabase(_settings, _db);
            // The installed manager is replaced by null in Dispose.
            ArosManagerInstaller.Install(_manager, true);
        }

        /// <summary>The program's connection settings (a new settings file) point at the database.</summary>
        internal static void UseDatabase(string settingsFile, NpgsqlConnectionStringBuilder db)
        {
            ConfiguratorSettingsList.Init(settingsFile, null);
            var c = ConfiguratorSettingsList.AllSettings.DataBaseConnectionSettings;
            c.IsPortable.Value = false;
            c.ServerIpAdress.Value = db.Host;
            c.ServerPort.Value = db.Port;
            c.ServerUserName.Value = db.Username;
            c.ServerPassword.Value = db.Password;
            c.ServerDataBaseName.Value = db.Database;
        }

        public void Dispose()
        {
            ArosManagerInstaller.Install((ICaltabexConnectionManager)null, true);
            // Pooled connections to the test database are released before it is dropped.
            NpgsqlConnection.ClearAllPools();
            // The drop runs from the postgres database, because no database can be dropped from
            // inside itself.
            Run(new NpgsqlConnectionStringBuilder(_db.ToString()) { Database = "postgres" }.ToString(), "DROP DATABASE " + _db.Database + " WITH (FORCE)");
            // The settings file lies under DefaultXmlPath.
            File.Delete(ConfiguratorSettingsList.DefaultXmlPath + _settings);
        }

        private static void Run(string connectionString, string sql)
        {
            foreach (string statement in sql.Split(';'))
                using (var connection = new NpgsqlConnection(connectionString))
                {
                    connection.Open();
                    new NpgsqlCommand(statement, connection).ExecuteNonQuery();
                }
        }

        [Fact]
        public void FindDialogFindsUnderTheRootAndGoesToTheHit()
        {
            Guid root = Guid.NewGuid(), brick = Guid.NewGuid();
            var cover = _manager.MainConnectionCover;
            cover.Execute("CREATE TABLE C_PATH (ID uuid, ID_PARENT uuid, XDELETED boolean, CODE text, NAME text)");
            // Trace from root: "кирпич" matches regardless of case. It finds Кирпич красный and
            // Кирпичная кладка, which sits under it, so the count is 2. Кирпич белый is deleted,
            // and Кирпич серый lies outside root.
            foreach (var row in new[] { (root, (Guid?)null, false, "Материалы"), (brick, root, false, "Кирпич красный"), (Guid.NewGuid(), brick, false, "Кирпичная кладка"),
                (Guid.NewGuid(), root, true, "Кирпич белый"), (Guid.NewGuid(), null, false, "Кирпич серый") })
                cover.NonQuerySelect("INSERT INTO C_PATH VALUES (@id, @parent, @deleted, '01', @name)", new Dictionary<string, object>
                    { { "id", row.Item1 }, { "parent", row.Item2 }, { "deleted", row.Item3 }, { "name", row.Item4 } }, r => 0);

            var dialog = (Form)new DialogCreatorFind().CreateFindDialog("Поиск", xArosFind.Types.Tables.C_PATH, null, Guid.Empty, root);
            Guid went = Guid.Empty;
            ((IFindDialog)dialog).GoEvent += (s, e) => went = e.Id;
            dialog.Show();
            // An empty search text only shows a prompt.
            Click(dialog, "find");
            Assert.Equal("Введите текст для поиска", ((IFindDialog)dialog).LabelText);

            dialog.Controls["specimen"].Text = "кирпич";
            Click(dialog, "find");
            Assert.Equal("Найдено: 2", ((IFindDialog)dialog).LabelText);
            dialog.Controls["specimen"].Text = "красный";
            // Searching within the hits for "красный" narrows them to the brick row. Go then
            // raises GoEvent with its ID.
            Click(dialog, "findInFind");
            var hits = ((IFindDialog)dialog).GetDataTable;
            Assert.Equal(brick, Assert.Single(hits.Rows.Cast<DataRow>())["ID"]);
            Click(dialog, "go");
            Assert.Equal(brick, went);
            dialog.Close();
        }

        /// <summary>
        /// The named control is searched for in every nested control, and exactly one Button must
        /// match.
        /// </summary>
        private static void Click(Control window, string name) => ((Button)window.Controls.Find(name, true).Single()).PerformClick();
    }
}
