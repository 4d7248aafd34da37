// 016: the local estimate list and screen on PostgreSQL, through the opening code (VmLocalEstimate.Open,
// which MainViewModel.OpenEstimate runs) and the layer's work. The view models that WPF needs
// (MainViewModel, VmLayer) can't load under Mono: the root here opens estimates as MainViewModel
// does, without the layer's view model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ArosCommon;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Records;
using ArosLeader.ViewModel;
using BelsaTia.ViewModel;
using CaltabexDatabase.Postgresql;
using ElneRa;
using ElneRa.Interfaces;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Npgsql;
using VellaTix.Architecture.Turbo;
using Xunit;
using ZalviRix;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class LocalEstimateTests : IDisposable
    {
        /// <summary>
        /// The ENTERPRISE_TEST_PG variable, when set, replaces the local default connection string.
        /// </summary>
        static readonly string Pg = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
            ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";
        /// <summary>
        /// One id serves every test in the class: each constructor rebuilds the schema and inserts
        /// this estimate again, so reusing it across tests is harmless.
        /// </summary>
        static readonly Guid Estimate = Guid.NewGuid();
        /// <summary>
        /// Appends n as the last hex digit, so Id(3) is 00000000-0000-0000-0000-000000000003. Only
        /// n from 0 to 9 gives a 36-character GUID, and the ids grow with n, which ordering by Id
        /// relies on.
        /// </summary>
        static Guid Id(int n) => new Guid("00000000-0000-0000-0000-00000000000" + n);

        /// <summary>
        /// Keeps its documents in a plain list. OpenEstimate calls VmLocalEstimate.Open with a
        /// callback that returns null, and CreateLayer returns null, so no layer view model is ever
        /// made.
        /// </summary>
        class Root : IVmDockRootWindow
        {
            public readonly List<IVmDockWindow> Docs = new List<IVmDockWindow>();
            public IVmDockRootWindow Parent => null;
            public ICaltabexDragable DragBuffer => null;
            public void AddDocument(IVmDockWindow dockWindow, bool isSelected = true) => Docs.Add(dockWindow);
            public IEnumerable<IVmDockWindow> Documents => Docs;
            public DockManagerViewModel DockManagerViewModel => null;
            /// <summary>
            /// A new creator is built on each read, so two reads share no creator instance.
            /// </summary>
            public IVmDockWindowCreator DockWindowCreator => new DockWindowCreator(this);
            public bool CanUserSplitHorizontal => true;
            public bool CanUserSplitVertical => true;
            public bool CanUserFloatCommand => true;
            public bool PriceReferenceSelectedAndUserCanOpen => true;
            public bool MachineReferenceSelectedAndUserCanOpen => true;
            public bool MaterialReferenceSelectedAndUserCanOpen => true;
            public IEnumerable<T> GetDocuments<T>() => Docs.OfType<T>();
            public IEnumerable<T> GetDocuments<T>(Func<T, bool> filter) => Docs.OfType<T>().Where(filter);
            public ILastOpenedEstimatesInfo LastOpenedEstimates => LastOpenedEstimatesInfo.Instance;
            public void OpenEstimate(Guid id, Guid? folderId, bool isReadOnly, bool isTurbo, Guid? idAct, IWaitDialog dialog) =>
                VmLocalEstimate.Open(this, id, isReadOnly, work => null);
            /// <summary>
            /// Returns the first open screen whose layer holds the estimate id, or null if there is
            /// none.
            /// </summary>
            public IVmLocalEstimate FindByEstimateId(Guid id) => GetDocuments<VmLocalEstimate>(e => e.Work.Estimate.Id == id).FirstOrDefault();
            public IVM_Layer CreateLayer(IEstimateLocal estimate) => null;
        }

        /// <summary>An estimate of two sections: three lines, then one.</summary>
        public LocalEstimateTests()
        {
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, Pg))
            {
                // Dropping the schema with CASCADE clears anything a test left in it, such as the
                // hold table. SET search_path makes the CREATE and INSERT statements that follow
                // land in t016.
                cover.Execute("DROP SCHEMA IF EXISTS t016 CASCADE; CREATE SCHEMA t016; SET search_path TO t016");
                cover.CreateStructure(MainTurbo.PrepareCreation(1));
                // Both tables end with a PreviousId column that the inserts below leave out, so it
                // stays NULL; resources also leave ResourceType NULL.
                cover.Execute("CREATE TABLE \"EstimateSection\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, \"Name\" text, \"PreviousId\" uuid);" +
                              "CREATE TABLE \"EstimateResource\" (\"Id\" uuid PRIMARY KEY, \"VolumeTableId\" uuid, \"Name\" text, \"Quantity\" text, \"ResourceId\" uuid, \"UseIndexes\" boolean, \"ResourceType\" integer, \"PreviousId\" uuid)");
                // Four resources: three under section s1 and one under s2. Quantities are text, so
                // '10' is read back as the string 10.
                cover.NonQuery("INSERT INTO S_PATH (ID, NAME) VALUES (@e, 'Школа');" +
                               "INSERT INTO \"EstimateSection\" VALUES (@s1, @e, 'Земляные работы'), (@s2, @e, 'Фундаменты');" +
                               "INSERT INTO \"EstimateResource\" VALUES (@r3, @s1, 'Песок', '10', NULL, false), (@r4, @s1, 'Экскаватор', '2', NULL, false)," +
                               " (@r5, @s1, 'Щебень', '4', NULL, false), (@r6, @s2, 'Бетон', '7', NULL, false)",
                    new Dictionary<string, object> { { "e", Estimate }, { "s1", Id(1) }, { "s2", Id(2) }, { "r3", Id(3) }, { "r4", Id(4) }, { "r5", Id(5) }, { "r6", Id(6) } });
            }
            // Search Path=t016 makes the code under test resolve the same unqualified table names
            // in the schema built above.
            PostgresqlDatabase.ProductionDb = DaNet25f.Data.DGSqlPClientStatic.ConnectionString = Pg + ";Search Path=t016";
        }

        public void Dispose()
        {
            // Screens that a test already closed are closed here again.
            foreach (var screen in Screens)
                screen.Close();
            // Clearing the static connection strings and turning autosave off keeps them from
            // reaching the next test.
            PostgresqlDatabase.ProductionDb = DaNet25f.Data.DGSqlPClientStatic.ConnectionString = null;
            Aros.Settings.AutosaveEstimateFileOnFinite = false;
        }

        readonly List<VmLocalEstimate> Screens = new List<VmLocalEstimate>();

        VmLocalEstimate Open(Root root, bool isReadOnly = false)
        {
            var screen = (VmLocalEstimate)VmLocalEstimate.Open(root, Estimate, isReadOnly, work => null);
            // Each screen opened here is recorded so that Dispose closes it.
            Screens.Add(screen);
            return screen;
        }

        /// <summary>
        /// Renders sections as Name:line,line joined by |, each line as its name and quantity. The
        /// seeded data gives Земляные работы:Песок 10,Экскаватор 2,Щебень 4|Фундаменты:Бетон 7.
        /// </summary>
        static string Lines(LocalEstimateLayer work) =>
            string.Join("|", work.Sections.Select(s => ((ArosCore.Classes.EstimateSection)s.Model).Name + ":" + string.Join(",", s.Lines.Select(l => ((EstimateResource)l.Model).Name + " " + ((EstimateResource)l.Model).Quantity))));

        /// <summary>Reads the first column in the estimate's transaction, else committed.</summary>
        static List<string> Select(string sql, LocalEstimateLayer work = null)
        {
            var values = new List<string>();
            NpgsqlConnection own = null;
            // Without a layer, a new connection sees only committed rows; with one, the query runs
            // on the layer's own connection and transaction.
            var connection = work == null ? (own = new NpgsqlConnection(PostgresqlDatabase.ProductionDb)) : work.UndoRedo.DatabaseCommandList.GetConnection();
            if (own != null)
                own.Open();
            // Synchronizing first sends the layer's queued commands, so its uncommitted changes
            // show up in the result.
            if (work != null)
                Assert.True(work.UndoRedo.SynchronizeDatabaseCommandList());
            using (var reader = new NpgsqlCommand(sql, connection, work?.UndoRedo.DatabaseCommandList.GetTransaction()).ExecuteReader())
                while (reader.Read())
                    values.Add(Convert.ToString(reader[0]));
            // Only the connection made here is closed; the layer's connection stays open.
            own?.Close();
            return values;
        }

        /// <summary>
        /// Ids 3 to 6 sort in insert order, so this yields Песок, Экскаватор, Щебень, Бетон.
        /// </summary>
        const string Names = "SELECT \"Name\" FROM \"EstimateResource\" ORDER BY \"Id\"";

        [Fact]
        public void TheListOpensTheEstimateWithItsSectionsAndLinesAndTheRecentListNamesIt()
        {
            var root = new Root();
            var list = (LocalEstimateListWindow)root.DockWindowCreator.CreateLocalEstimateList(false);
            // Asking for the list a second time returns the same window.
            Assert.Same(list, root.DockWindowCreator.CreateLocalEstimateList(false));

            list.Tree.Open_Estimate(0, Estimate, Guid.Empty, "Школа", null, null);
            var screen = root.Docs.OfType<VmLocalEstimate>().Single();
            Screens.Add(screen);
            Assert.Equal("Школа", screen.Title);
            Assert.Equal("Земляные работы:Песок 10,Экскаватор 2,Щебень 4|Фундаменты:Бетон 7", Lines(screen.Work));
            Assert.False(screen.Work.IsReadOnly);

            list.Tree.Open_Estimate(1, Estimate, Guid.Empty, "Школа", null, null);
            Assert.Equal(2, root.Docs.Count);
            Assert.True(screen.IsSelected);
            Assert.Equal("Школа", root.LastOpenedEstimates.GetItems().First().Name);

            // An id with no row in S_PATH cannot be opened and throws.
            Assert.Throws<InvalidOperationException>(() => VmLocalEstimate.Open(root, Guid.NewGuid(), false, work => null));
        }

        [Fact]
        public void RowsAreMarkedOneByRangeAllAndNone()
        {
            var work = Open(new Root()).Work;
            // Rows run as a section, then its lines, then the next section: rows[0] Земляные
            // работы, 1 Песок, 2 Экскаватор, 3 Щебень, 4 Фундаменты, 5 Бетон.
            var rows = work.Rows.ToList();
            LayerRow sand = rows[1], excavator = rows[2], gravel = rows[3], concrete = rows[5];

            work.Marked.Mark(gravel);
            // The range from Экскаватор to Бетон takes in no section row, though Фундаменты lies
            // between them. Щебень, marked first, keeps its place.
            work.Marked.Mark(excavator, concrete);
            Assert.Equal(new[] { gravel, excavator, concrete }, work.Marked.Cast<LayerRow>());
            work.Marked.Clear();
            // MarkAll given a line marks every line in row order; given a section row, it marks
            // every section.
            work.Marked.MarkAll(sand);
            Assert.Equal(new[] { sand, excavator, gravel, concrete }, work.Marked.Cast<LayerRow>());
            work.Marked.MarkAll(rows[0]);
            Assert.Equal(new[] { rows[0], rows[4] }, work.Marked.Cast<LayerRow>());
            work.Marked.Clear();
            Assert.True(work.Marked.IsEmpty);
        }

        [Fact]
        public void DeleteUndoAndRedoChangeTheRows()
        {
            var work = Open(new Root()).Work;
            // The list is taken once, and its row objects are still passed in after the first
            // delete.
            var rows = work.Rows.ToList();
            work.Marked.Mark(rows[1]);
            work.Marked.Mark(rows[3]);

            // The marks are copied with ToList before the delete, which clears them.
            work.Delete(work.Marked.ToList());
            Assert.Equal(new[] { "Экскаватор", "Бетон" }, Select(Names, work));
            Assert.Equal("Земляные работы:Экскаватор 2|Фундаменты:Бетон 7", Lines(work));
            Assert.True(work.Marked.IsEmpty);

            // Deleting the section Фундаменты also removes its line Бетон.
            work.Delete(new[] { rows[4] });
            Assert.Equal(new[] { "Земляные работы" }, Select("SELECT \"Name\" FROM \"EstimateSection\"", work));
            Assert.Equal(new[] { "Экскаватор" }, Select(Names, work));

            // Two undos take back both deletes, in reverse order.
            Assert.True(work.Undo());
            Assert.True(work.Undo());
            Assert.Equal(new[] { "Песок", "Экскаватор", "Щебень", "Бетон" }, Select(Names, work));
            Assert.Equal("Земляные работы:Песок 10,Экскаватор 2,Щебень 4|Фундаменты:Бетон 7", Lines(work));

            Assert.True(work.Redo());
            Assert.Equal(new[] { "Экскаватор", "Бетон" }, Select(Names, work));
            // After the redo, only the first delete is on the undo list.
            Assert.Equal(new[] { "Удаление" }, work.UndoRedo.UndoCommandNames());
        }

        [Fact]
        public void ADeleteTheDatabaseRefusesLeavesRowsModelAndUndoNamesAsTheyWere()
        {
            var work = Open(new Root()).Work;
            var rows = work.Rows.ToList();
            // A row in a new table points at the section Фундаменты by foreign key, so PostgreSQL
            // refuses to delete that section. The table goes with the schema at the next
            // constructor.
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, PostgresqlDatabase.ProductionDb))
                cover.NonQuery("CREATE TABLE t016_hold (section uuid REFERENCES \"EstimateSection\" (\"Id\")); INSERT INTO t016_hold VALUES (@s2)",
                    new Dictionary<string, object> { { "s2", Id(2) } });

            work.Delete(new[] { rows[4] });
            Assert.Equal(new[] { "Песок", "Экскаватор", "Щебень", "Бетон" }, Select(Names, work));
            Assert.Equal("Земляные работы:Песок 10,Экскаватор 2,Щебень 4|Фундаменты:Бетон 7", Lines(work));
            Assert.Empty(work.UndoRedo.UndoCommandNames());

            // A line that nothing refers to is deleted as usual, and undoing it leaves nothing
            // more to undo.
            work.Delete(new[] { rows[1] });
            Assert.Equal(new[] { "Удаление" }, work.UndoRedo.UndoCommandNames());
            Assert.True(work.Undo());
            Assert.Equal(new[] { "Песок", "Экскаватор", "Щебень", "Бетон" }, Select(Names, work));
            Assert.False(work.UndoRedo.CanUndo());
        }

        [Fact]
        public void AQuantityIsPassedOnByBriveTixAndSavingCommitsIt()
        {
            var screen = Open(new Root());
            var sand = screen.Work.Rows.ElementAt(1);
            Assert.False(screen.IsChanged);

            // The comma decimal 2,50 is stored as 2.5, in the database row and in the model alike.
            screen.Work.SetQuantity(sand, "2,50");
            Assert.Equal(new[] { "2.5" }, Select("SELECT \"Quantity\" FROM \"EstimateResource\" WHERE \"Name\" = 'Песок'", screen.Work));
            Assert.Equal("2.5", ((EstimateResource)sand.Model).Quantity);
            Assert.True(screen.IsChanged);
            // Read over a fresh connection, the committed 10 is still there while the layer's
            // transaction holds 2.5.
            Assert.Equal(new[] { "10" }, Select("SELECT \"Quantity\" FROM \"EstimateResource\" WHERE \"Name\" = 'Песок'"));

            // Saving commits the transaction and clears IsChanged.
            screen.SaveCommand.Execute(null);
            Assert.False(screen.IsChanged);
            Assert.Equal(new[] { "2.5" }, Select("SELECT \"Quantity\" FROM \"EstimateResource\" WHERE \"Name\" = 'Песок'"));

            // Closed without saving: the later edit is dropped.
            screen.Work.SetQuantity(sand, "6");
            screen.Close();
            Assert.Equal(new[] { "2.5" }, Select("SELECT \"Quantity\" FROM \"EstimateResource\" WHERE \"Name\" = 'Песок'"));
        }

        [Fact]
        public void AReadOnlyEstimateTakesNoChange()
        {
            var work = Open(new Root(), isReadOnly: true).Work;
            // Neither the quantity edit nor the delete changes the rows or IsChanged.
            work.SetQuantity(work.Rows.ElementAt(1), "3");
            work.Delete(new[] { work.Rows.ElementAt(0) });
            Assert.False(work.IsChanged);
            Assert.Equal("Земляные работы:Песок 10,Экскаватор 2,Щебень 4|Фундаменты:Бетон 7", Lines(work));
        }

        [Fact]
        public void TheTimerSavesAtTheSettingsPeriodAndStopsOnClose()
        {
            // The first screen is opened with autosave off and closed after autosave is turned on
            // with a period of 50.
            Aros.Settings.AutosaveEstimateFileOnFinite = false;
            var noTimer = Open(new Root());
            Aros.Settings.AutosaveEstimateFileOnFinite = true;
            Aros.Settings.EstimateFileAutosaveTimeout = 50;
            noTimer.Close();

            var screen = Open(new Root());
            screen.Work.SetQuantity(screen.Work.Rows.ElementAt(1), "3");
            // Polls at most 100 times, 50 ms apart (about five seconds), until the timer's save
            // clears IsChanged.
            for (var i = 0; i < 100 && screen.IsChanged; i++)
                Thread.Sleep(50);
            // This is read over a fresh connection, so 3 here means the timer committed it.
            Assert.Equal(new[] { "3" }, Select("SELECT \"Quantity\" FROM \"EstimateResource\" WHERE \"Name\" = 'Песок'"));
            screen.Close();
            Assert.True(screen.IsClosed);
        }
    }
}
