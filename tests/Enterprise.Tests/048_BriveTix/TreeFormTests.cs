// Tests for 048_BriveTix under WinForms: the group act form wires its buttons and grid and prints
// its rows, the local tree browser shows the folders and estimates of a database the test makes and
// raises what to open, and the composite one opens the estimate as a control.
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BriveTix;
using BriveTix.LocalEstimates.GroupActReports;
using CommonDialogs;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Builds the BriveTix forms as real WinForms controls. Two tests use PostgreSQL through
    /// ENTERPRISE_TEST_PG, each in a schema of its own that is dropped at the end.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class TreeFormTests
    {
        /// <summary>
        /// Subclasses the group act form only to reach its protected buttons and grid, and to count
        /// the pages it prints.
        /// </summary>
        class Grid : ActGroupProperties
        {
            public Button Print => PrintButton;
            public Button CloseIt => CloseButton;
            public DataGridView Rows => grid;
            // Pages printed, drawn on a bitmap: no printer here, so the document's events are raised as Print would.
            public int Pages()
            {
                // CreatePrintDocument gives the document the form would print. The bitmap is an
                // 850 by 1100 page, matching the page bounds passed below.
                using (var document = CreatePrintDocument())
                using (var bitmap = new System.Drawing.Bitmap(850, 1100))
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // OnBeginPrint and OnPrintPage are protected, so they are invoked through
                    // reflection to run the form's handlers.
                    Func<string, object, object> raise = (name, args) => typeof(PrintDocument)
                        .GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(document, new[] { args });
                    // Raised once, before any page, as Print does.
                    raise("OnBeginPrint", new PrintEventArgs());
                    int count = 0;
                    // One PrintPageEventArgs is reused, with margins of 650 by 900 at 100,100
                    // inside the page. The first page always runs, and each later one runs only if
                    // the handler set HasMorePages.
                    for (var page = new PrintPageEventArgs(graphics, new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                         count == 0 || page.HasMorePages; count++)
                        raise("OnPrintPage", page);
                    return count;
                }
            }
        }

        [Fact]
        public void ActGroupFormPrintsOnlyWithRowsAndCloses()
        {
            var form = new Grid();
            form.Show();
            // Print is enabled only while the grid has rows.
            Assert.False(form.Print.Enabled);
            form.Rows.Columns.Add("act", "Акт");
            form.Rows.Rows.Add("1");
            Assert.True(form.Print.Enabled);
            // A single row fits on one page.
            Assert.Equal(1, form.Pages());
            for (int i = 0; i < 200; i++)
                form.Rows.Rows.Add("Акт " + i);
            Assert.True(form.Pages() > 1);
            form.Rows.Rows.Clear();
            Assert.False(form.Print.Enabled);
            // Closing a form that was shown with Show disposes it, hence the IsDisposed check.
            form.CloseIt.PerformClick();
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Sets the current cell to the NAME cell of the one row with that name; Single throws if
        /// there is no such row or more than one.
        /// </summary>
        static void Pick(DataGridView grid, string name) =>
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NAME"].Value == name).Cells["NAME"];

        [Fact]
        public void LocalBrowserShowsTheTreeAndOpensTheEstimateEntered()
        {
            Guid folder = Guid.NewGuid(), estimate = Guid.NewGuid(), turbo = Guid.NewGuid();
            using (var db = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test"))
            using (var form = new Form())
            {
                // search_path is set on this connection, which the tree also uses, so its queries
                // find S_PATH in t048. The rows are a folder (group, TYPE 1), an estimate inside
                // it (TYPE 3), a root row of TYPE 5 and a deleted root row.
                db.Execute("DROP SCHEMA IF EXISTS t048 CASCADE; CREATE SCHEMA t048; SET search_path TO t048;"
                    + "CREATE TABLE S_PATH (ID uuid, ID_S uuid, IS_GROUP boolean, NAME varchar(255), S_DATE varchar(10), COST_TOTAL float8, TYPE int, XDELETED boolean);"
                    + $"INSERT INTO S_PATH VALUES ('{folder}', NULL, true, 'Папка', NULL, NULL, 1, false), ('{estimate}', '{folder}', false, 'Смета', '01.02.2024', 12.5, 3, false),"
                    + $"('{turbo}', NULL, false, 'Турбо', NULL, 3, 5, false), ('{Guid.NewGuid()}', NULL, false, 'Удалена', NULL, 1, 3, true)");
                // The tree reads through the test's own connection, db.
                var tree = new TreeFormLocalControlNew(null, new DialogCreatorFind(), new DialogCreatorFolder()) { Connection = db, Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                form.Show();
                tree.InitTreeForm();
                var grid = tree.Browser.Grid;
                LocalEstimateOpenEventArgs opened = null;
                tree.OpenDocument += (s, e) => opened = e;

                // The root lists the folder and the TYPE 5 row. The nested estimate stays inside
                // its folder, and the XDELETED row is hidden.
                Assert.Equal(new[] { "Папка", "Турбо" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NAME"].Value));
                Pick(grid, "Папка");
                // Only a group can be entered.
                Assert.True(tree.CanEnter);
                tree.Execute("Enter");
                // Inside the folder, .. comes first, then the folder's estimate.
                Assert.Equal(new[] { "..", "Смета" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NAME"].Value));
                Pick(grid, "Смета");
                Assert.False(tree.CanEnter);
                // Enter on a row that is not a group raises OpenDocument instead of descending.
                tree.Execute("Enter");
                Assert.Equal(estimate, opened.Id);
                Assert.Equal(folder, opened.FolderId);
                // The TYPE 3 row opens as not turbo.
                Assert.False(opened.IsTurbo);

                Pick(grid, "..");
                // .. leads back to the root.
                tree.Execute("Enter");
                Pick(grid, "Турбо");
                // ViewItem also raises OpenDocument, here with mode 1 and IsTurbo set for the TYPE
                // 5 row.
                tree.Execute("ViewItem");
                Assert.Equal(turbo, opened.Id);
                Assert.True(opened.IsTurbo);
                Assert.Equal(1, opened.Mode);
                // Delete removes the current row, Турбо, from the list.
                tree.Execute("Delete");
                Assert.Equal(new[] { "Папка" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NAME"].Value));
                // This line is not reached if an assertion fails, so the next run's DROP SCHEMA IF
                // EXISTS clears whatever was left.
                db.Execute("DROP SCHEMA t048 CASCADE");
            }
        }

        [Fact]
        public void LocalBrowserRaisesWhatToOpen()
        {
            // No connection or form is needed, because OpenAct and Open_Estimate only raise
            // OpenDocument.
            var tree = new TreeFormLocalControlNew(null, new DialogCreatorFind(), new DialogCreatorFolder());
            LocalEstimateOpenEventArgs opened = null;
            tree.OpenDocument += (s, e) => opened = e;
            Guid id = Guid.NewGuid(), act = Guid.NewGuid(), folder = Guid.NewGuid();
            // The event carries the estimate id, the act id and the folder, with IsTurbo true.
            tree.OpenAct(2, true, act, id, folder, "Смета", null, null);
            Assert.Equal(id, opened.Id);
            Assert.Equal(act, opened.IdAct);
            Assert.Equal(folder, opened.FolderId);
            Assert.True(opened.IsTurbo);
            tree.Open_Estimate(1, id, folder, "Смета", null, null);
            // Opening an estimate without an act leaves IdAct null.
            Assert.Null(opened.IdAct);
        }

        [Fact]
        public void CompositeBrowserOpensTheEstimateEnteredAsItsControl()
        {
            string pg = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG") ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";
            Guid svod = Guid.NewGuid();
            // The static connection string is kept here and put back in finally, since the
            // composite control reads it.
            string held = DaNet25f.Data.DGSqlPClientStatic.ConnectionString;
            using (var db = ConnectionCover.Open(DatabaseType.PostgreSql, pg))
            using (var form = new Form())
            {
                // S_COMPOSITE holds one row that is not a group, Свод, which Enter will open.
                db.Execute("DROP SCHEMA IF EXISTS t048c CASCADE; CREATE SCHEMA t048c; SET search_path TO t048c;"
                    + "CREATE TABLE S_COMPOSITE (ID uuid, ID_S uuid, IS_GROUP boolean, NAME text, S_DATE text, COST_TOTAL float8, XDELETED boolean);"
                    + $"INSERT INTO S_COMPOSITE VALUES ('{svod}', NULL, false, 'Свод', NULL, 30, false)");
                try
                {
                    // Npgsql's Search Path keyword makes every connection opened from this string
                    // find t048c; the control opens its own connection, not db.
                    DaNet25f.Data.DGSqlPClientStatic.ConnectionString = pg + ";Search Path=t048c";
                    // Unlike the local tree, this control is given no connection object.
                    var tree = new TreeFormCompositeControl(null, new DialogsCompositeEstimateControlCreator()) { Dock = DockStyle.Fill };
                    Control opened = null;
                    tree.OpenDocument += (s, e) => opened = e.OpenedControl;
                    form.Controls.Add(tree);
                    form.Show();

                    Pick(tree.Browser.Grid, "Свод");
                    // Enter on the row raises OpenDocument with a new control for it.
                    tree.Execute("Enter");
                    // The control is disposed after the check. It must be a MyEstimateControl
                    // whose IdEst is the row's id.
                    using (opened)
                        Assert.Equal(svod, Assert.IsType<Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators.MyEstimateControl>(opened).IdEst);
                }
                finally
                {
                    // Restored before the schema is dropped.
                    DaNet25f.Data.DGSqlPClientStatic.ConnectionString = held;
                    db.Execute("DROP SCHEMA t048c CASCADE");
                }
            }
        }
    }
}
