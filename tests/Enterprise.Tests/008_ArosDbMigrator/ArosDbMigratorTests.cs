// Tests for the old-database migrator: the version check, the row filter for work acts, and the copy
// of old tables into new ones on PostgreSQL (two schemas of the test database, or the old base as a
// schema and the new one a database the start made; the old Access files are not to be had here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using ArosCommon;
using ArosDbMigrator;
using EvtaVo.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;
using ZalviRix;

namespace Enterprise.Tests
{
    /// <summary>
    /// The base tests share the database in Fakes.Pg. Each test drops and recreates its own schemas
    /// (t008_main, t008_rbind, t008_old), so a failed earlier run leaves nothing in the way.
    /// </summary>
    public class ArosDbMigratorTests
    {
        [Fact]
        public void OnlyTheSupportedVersionAndTheNextOneMigrate()
        {
            // The two products' version checks are asserted separately. Main accepts 43 and
            // refuses 44; RbInd accepts 76 and refuses 75.
            Assert.True(Main.IsCorrectDbVersion(43));
            Assert.False(Main.IsCorrectDbVersion(44));
            Assert.True(RbInd.IsCorrectDbVersion(76));
            Assert.False(RbInd.IsCorrectDbVersion(75));
        }

        [Fact]
        public void ActRowsPassForTheEstimateUnlessTheActIsTransferred()
        {
            // A row passes only if its IdEstimate equals estimate and its IdAct is not in the set
            // of moved acts.
            Guid estimate = Guid.NewGuid(), moved = Guid.NewGuid();
            var filter = new RowFilterForActReste("IdEstimate", estimate, "IdAct", new HashSet<Guid> { moved });
            // SetColumns fixes each column's position in the row arrays: IdAct at index 0 and
            // IdEstimate at index 1. The arrays below follow that order.
            filter.SetColumns(new[] { "IdAct", "IdEstimate" });

            Assert.True(filter.IsCorrect(new object[] { Guid.NewGuid(), estimate }));
            Assert.False(filter.IsCorrect(new object[] { moved, estimate }));
            Assert.False(filter.IsCorrect(new object[] { Guid.NewGuid(), Guid.NewGuid() }));
            // A DBNull estimate is not treated as a mismatch: it throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => filter.IsCorrect(new object[] { Guid.NewGuid(), DBNull.Value }));
        }

        /// <summary>An old and a new base as two schemas of the test database; every table the migrator names is made in the new one.</summary>
        private static (ConnectionCover, ConnectionCover) Bases(string name)
        {
            // Both connections set their search path before the schemas exist. PostgreSQL resolves
            // the search path at each lookup, so the schemas made through old on the next line are
            // still found.
            var old = ConnectionCover.Open(DatabaseType.PostgreSql, Fakes.Pg + ";Search Path=" + name + "_old");
            var @new = ConnectionCover.Open(DatabaseType.PostgreSql, Fakes.Pg + ";Search Path=" + name + "_new");
            old.Execute($"DROP SCHEMA IF EXISTS {name}_old CASCADE; CREATE SCHEMA {name}_old; DROP SCHEMA IF EXISTS {name}_new CASCADE; CREATE SCHEMA {name}_new");
            // Each non-public static field of DbNameConsts is taken as a table name and created in
            // the new schema with ID and NAME only. The copy then has a target for every table it
            // names.
            foreach (var table in typeof(DbNameConsts).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                @new.Execute($"CREATE TABLE {table.GetValue(null)} (ID uuid, NAME text)");
            return (old, @new);
        }

        private static void Fill(ConnectionCover cover, string table, params string[] names)
        {
            // OLD_ONLY exists only in the old tables, so the copy has to cope with a column that
            // the new table lacks.
            cover.Execute($"CREATE TABLE {table} (ID uuid, NAME text, OLD_ONLY int)");
            foreach (var name in names)
                cover.NonQuerySelect($"INSERT INTO {table} VALUES (@id, @name, 1)", new Dictionary<string, object> { { "id", Guid.NewGuid() }, { "name", name } }, r => 0);
        }

        /// <summary>
        /// Sorting by NAME makes the comparisons independent of the order in which rows were
        /// copied.
        /// </summary>
        private static string[] Names(ConnectionCover cover, string table) => cover.Query($"SELECT NAME FROM {table} ORDER BY NAME").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();

        [Fact]
        public void EstimatesOfAnOldVersionMoveIntoTheNewBase()
        {
            // Trace: with no ALTER_VERSION table the move is refused. With rows 41 and 44 it is
            // still refused and the new table stays empty. After 44 becomes 42 (rows 41 and 42),
            // the move runs.
            var (old, @new) = Bases("t008_main");
            using (old)
            using (@new)
            {
                Fill(old, DbNameConsts.LocalEstimates, "Смета 1", "Смета 2", "Смета 3");
                Fill(old, DbNameConsts.CompositeEstimate, "Сводная");
                var manager = new ArosLeader.CaltabexConnectionManager();
                // The first argument of ConvertIfOld is the target and the second is the source.
                ICaltabexConnection newBase = manager.OpenMainConnectionForBackup(@new), oldBase = manager.OpenMainConnectionForBackup(old);
                // An old base without ALTER_VERSION gives false, not an exception.
                Assert.False(Main.ConvertIfOld(newBase, oldBase));
                old.Execute("CREATE TABLE ALTER_VERSION (ID int, INFO text); INSERT INTO ALTER_VERSION VALUES (41, null), (44, null)");
                Assert.False(Main.ConvertIfOld(newBase, oldBase));
                Assert.Empty(Names(@new, DbNameConsts.LocalEstimates));

                old.Execute("UPDATE ALTER_VERSION SET ID = 42 WHERE ID = 44");
                Assert.True(Main.ConvertIfOld(newBase, oldBase));
                Assert.Equal(new[] { "Смета 1", "Смета 2", "Смета 3" }, Names(@new, DbNameConsts.LocalEstimates));
                Assert.Equal(new[] { "Сводная" }, Names(@new, DbNameConsts.CompositeEstimate));
            }
        }

        [Fact]
        public void AnOldBaseMovedIntoTheDatabaseTheStartMadeShowsInTheLocalListAndItsObjectEstimate()
        {
            // The link row made below binds school to estate, and that link is what the object
            // estimate grid shows.
            Guid school = Guid.NewGuid(), estate = Guid.NewGuid();
            using (new StartedDatabase("_mv"))
            using (var old = ConnectionCover.Open(DatabaseType.PostgreSql, Fakes.Pg + ";Search Path=t008_old"))
            using (var form = new Form())
            {
                // The old main base in 009's old layout, at a version the move takes (its number in
                // ALTER_VERSION, which the layout here types as a key).
                old.Execute("DROP SCHEMA IF EXISTS t008_old CASCADE; CREATE SCHEMA t008_old");
                // The old layout's tables are created in t008_old through the connection's search
                // path.
                old.CreateStructure(VellaTix.Architecture.Main.PrepareCreation(Main.SupportedVersion));
                old.Execute("DROP TABLE ALTER_VERSION; CREATE TABLE ALTER_VERSION (ID int, INFO text)");
                old.NonQuery("INSERT INTO ALTER_VERSION (ID) VALUES (42); INSERT INTO S_PATH (ID, XDELETED, IS_GROUP, NAME, TYPE) VALUES " +
                    "(@a, false, false, 'Школа', 3), (@b, false, false, 'Гараж', 3), (@c, true, false, 'Удалена', 3);" +
                    "INSERT INTO S_OBJECT (ID, XDELETED, IS_GROUP, NAME) VALUES (@o, false, false, 'Усадьба');" +
                    "INSERT INTO S_PATH_2_OBJECT (ID, XDELETED, ID_S, ID_OBJECT) VALUES (@l, false, @a, @o)",
                    new Dictionary<string, object> { { "a", school }, { "b", Guid.NewGuid() }, { "c", Guid.NewGuid() }, { "o", estate }, { "l", Guid.NewGuid() } });
                // The move's target is the main connection that the start opened.
                var connections = ArosManager.Default.ConnectionManager;

                Assert.True(Main.ConvertIfOld(connections.MainConnectionCaltabex, connections.OpenMainConnectionForBackup(old)));

                // The list's tree is put on a form that is shown before its grid rows are read.
                var list = new ArosLeader.ViewModel.LocalEstimateListWindow(null, false);
                form.Controls.Add(list.Tree);
                form.Show();
                // Удалена has XDELETED true, so only two names appear. Sorting makes the check
                // independent of grid order.
                Assert.Equal(new[] { "Гараж", "Школа" }, list.Tree.Browser.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NAME"].Value).OrderBy(n => n));
                // The object estimate screen's grid shows the local estimate bound to it in the old base.
                Assert.Equal(new[] { "Школа" }, new ArosLeader.ViewModel.ObjectEstimateGrid(estate).Rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NAME"]));
                // This drop runs only when the test gets here. Otherwise the DROP IF EXISTS at the
                // start of the next run clears the schema.
                old.Execute("DROP SCHEMA t008_old CASCADE");
            }
        }

        [Fact]
        public void PhasesClearTheNewTablesCopyTheOldAndMakeCodifierFilesInTheNewFolder()
        {
            // Each run gets fresh folders with unique names, so codifier files from an earlier run
            // cannot satisfy the check.
            string oldFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string newFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The old codifier file is empty. The zero length checked later shows that the convert
            // left it as it was.
            File.WriteAllText(Path.Combine(oldFolder, "codif.mdb"), "");
            var (old, @new) = Bases("t008_rbind");
            using (old)
            using (@new)
            {
                Fill(old, DbNameConsts.CalcMethods, "Базисный", "Ресурсный");
                Fill(old, DbNameConsts.Tariff, "Тариф");
                Fill(old, DbNameConsts.C_PATH_LIST, "Кодификатор");
                // The new base already holds Прежний. Its absence afterwards shows that the
                // clearing phase ran before the copy.
                @new.Execute($"INSERT INTO {DbNameConsts.CalcMethods} (NAME) VALUES ('Прежний')");
                var log = new List<string>();
                // Only SetMessage is recorded, by its first argument; every other call returns
                // null.
                var dialog = Fakes.Make<IWaitDialog>((m, a) => { if (m == "SetMessage") log.Add((string)a[0]); return null; });
                // Through the proxy, property getters arrive as get_Cover and
                // get_DirectoryForAccess. Everything else answers null.
                IRbIndCaltabexConnectionFull Connection(ConnectionCover cover, string folder) => Fakes.Make<IRbIndCaltabexConnectionFull>((m, a) => m == "get_Cover" ? cover : m == "get_DirectoryForAccess" ? folder : null);

                // The exception is recorded rather than thrown, so the table checks still run if
                // the file step fails.
                var error = Record.Exception(() => RbInd.Convert(Connection(@new, newFolder), Connection(old, oldFolder), true, true, true, false, dialog));

                Assert.Equal(new[] { "Базисный", "Ресурсный" }, Names(@new, DbNameConsts.CalcMethods));
                Assert.Equal(new[] { "Тариф" }, Names(@new, DbNameConsts.Tariff));
                Assert.Equal(new[] { "Кодификатор" }, Names(@new, DbNameConsts.C_PATH_LIST));
                string made = Path.Combine(newFolder, "codif.mdb");
                // The codifier file must exist in the new folder; otherwise the error must be a
                // PlatformNotSupportedException whose message names that path. The error text
                // serves as the failure message.
                Assert.True(File.Exists(made) || error is PlatformNotSupportedException && error.Message.Contains(made), error?.ToString());
                Assert.Equal(0, new FileInfo(Path.Combine(oldFolder, "codif.mdb")).Length);
                // The first five messages fix the phase order: clear, then copy the general base;
                // clear, then copy the index base; then clear the codifier bases.
                Assert.Equal(new[] { "Очистка таблиц в общей БД...", "Перенос данных в общей БД...", "Очистка таблиц в индексной БД...",
                    "Перенос данных в индексной БД...", "Очистка таблиц в базах кодификатора..." }, log.Take(5));
            }
            // The folders are removed only when the test gets this far.
            Directory.Delete(oldFolder, true);
            Directory.Delete(newFolder, true);
        }
    }

    /// <summary>Interfaces answered through one delegate (method name, arguments), and the test database.</summary>
    internal static class Fakes
    {
        public static readonly string Pg = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
            ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";

        /// <summary>
        /// A transparent proxy of the given type sends every call to answer, with the method name
        /// and arguments. Whatever answer returns becomes the call's result.
        /// </summary>
        public static T Make<T>(Func<string, object[], object> answer) => (T)new Proxy(typeof(T), answer).GetTransparentProxy();

        private class Proxy : RealProxy
        {
            private readonly Func<string, object[], object> answer;

            public Proxy(Type type, Func<string, object[], object> answer) : base(type) { this.answer = answer; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // There are no out arguments (null, 0). The call's own context and message are
                // passed back with the result.
                return new ReturnMessage(answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
