// 016: the object and composite estimate screens' rows, over 009's main structure made in a schema of
// the test database (PostgreSQL on localhost), through the grid helper and the composite estimate the
// screens hand their commands to (the screens' view models hold WPF members Mono can't load); the
// composite estimate is opened as its list's open event hands it (048's browser, entered or read-only).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.ViewModel;
using BriveTix;
using CommonDialogs;
using Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators;
using DaNet25f.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Logger;
using VellaTix.Architecture.Turbo;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class EstimateScreensTests : IDisposable
    {
        /// <summary>
        /// Builds a GUID whose last two hex digits are n, padded to two places: Id(7) ends in 07
        /// and Id(41) ends in 41. Only 0 to 99 keep the string at 32 digits, and the seed data uses
        /// only such numbers.
        /// </summary>
        static Guid Id(int n) => new Guid("00000000-0000-0000-0000-0000000000" + n.ToString("00"));

        /// <summary>
        /// Captures the shared static connection at construction so that Dispose can put it back
        /// for the other tests in the collection.
        /// </summary>
        readonly FenroTro.DaData.IConnectionCover _held = SQLTools.Connection;
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own connection
        /// and a freshly built schema.
        /// </summary>
        readonly FenroTro.DaData.IConnectionCover _cover = ConnectionCover.Open(DatabaseType.PostgreSql, Fakes.Pg);
        readonly Form _form = new Form();

        /// <summary>
        /// Two objects (the first with two local estimates and one unbound, the second with one) and
        /// a composite estimate of the second object and a local estimate, with a section.
        /// </summary>
        public EstimateScreensTests()
        {
            // Dropping first clears a schema left behind by a run that failed before Dispose. The
            // search_path makes every unqualified table below land in t016_est.
            _cover.Execute("DROP SCHEMA IF EXISTS t016_est CASCADE; CREATE SCHEMA t016_est; SET search_path TO t016_est");
            _cover.CreateStructure(MainTurbo.PrepareCreation(1));
            // The link from Лифт (13) to Школа is marked deleted, so Школа's screen shows only
            // Кровля and Фундамент, and Лифт appears under Больница alone. Composite 31 holds
            // Фундамент directly, and its child section 32 holds the object Больница.
            _cover.NonQuery("INSERT INTO S_OBJECT (ID, NAME, XDELETED) VALUES (@i1, 'Школа', false), (@i2, 'Больница', false);"
                + "INSERT INTO S_PATH (ID, NAME, COST_TOTAL) VALUES (@i11, 'Фундамент', 100), (@i12, 'Кровля', 50), (@i13, 'Лифт', 7);"
                + "INSERT INTO S_PATH_2_OBJECT (ID, XDELETED, ID_S, ID_OBJECT) VALUES (@i21, false, @i11, @i1),"
                + " (@i22, false, @i12, @i1), (@i23, true, @i13, @i1),"
                + " (@i24, false, @i13, @i2);"
                + "INSERT INTO S_COMPOSITE (ID, IS_GROUP, NAME, XDELETED) VALUES (@i31, false, 'Свод', false);"
                + "INSERT INTO S_COMPOSITE (ID, ID_S, IS_GROUP, NAME, XDELETED) VALUES (@i32, @i31, false, 'Глава 1', false);"
                + "INSERT INTO S_OBJECT_2_COMPOSITE (ID, XDELETED, ID_OBJECT, ID_COMPOSITE) VALUES (@i41, false, @i2, @i32);"
                + "INSERT INTO S_PATH_2_COMPOSITE (ID, XDELETED, ID_S, ID_COMPOSITE) VALUES (@i42, false, @i11, @i31)",
                new Dictionary<string, object> { { "i1", Id(1) }, { "i2", Id(2) }, { "i11", Id(11) }, { "i12", Id(12) }, { "i13", Id(13) }, { "i21", Id(21) }, { "i22", Id(22) }, { "i23", Id(23) }, { "i24", Id(24) }, { "i31", Id(31) }, { "i32", Id(32) }, { "i41", Id(41) }, { "i42", Id(42) } });
            // Switched only after the seed rows are in, so the screens under test read and write
            // the test schema through the static connection.
            SQLTools.Connection = _cover;
        }

        /// <summary>
        /// The form goes first so that no control is still using the connection. The schema is
        /// dropped through _cover before _cover is disposed.
        /// </summary>
        public void Dispose()
        {
            _form.Dispose();
            SQLTools.Connection = _held;
            LoggerHelpMethods.Dialoger = null;
            _cover.Execute("DROP SCHEMA t016_est CASCADE");
            _cover.Dispose();
        }

        T Show<T>(T control) where T : Control
        {
            _form.Controls.Add(control);
            _form.Show();
            return control;
        }

        /// <summary>
        /// The grid is taken to be the control's first child. Single throws if no row, or more than
        /// one row, carries the name.
        /// </summary>
        static DataGridViewRow Row(EstimateRowsControl control, string name) =>
            ((DataGridView)control.Controls[0]).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NAME"].Value == name);

        /// <summary>
        /// Making the row current is what the commands that act on the current estimate or section
        /// pick up.
        /// </summary>
        static void Pick(EstimateRowsControl control, string name) => ((DataGridView)control.Controls[0]).CurrentCell = Row(control, name).Cells["NAME"];

        /// <summary>The point of the row's name cell in the grid.</summary>
        static System.Windows.Point At(EstimateRowsControl control, string name)
        {
            // Column 0 is taken as the name column. The 2-pixel offset puts the point inside the
            // cell rather than on its border.
            var cell = ((DataGridView)control.Controls[0]).GetCellDisplayRectangle(0, Row(control, name).Index, false);
            return new System.Windows.Point(cell.X + 2, cell.Y + 2);
        }

        /// <summary>
        /// Reads the backing DataTable rather than the grid cells. A row with no cost still keeps
        /// the joining space, which is why "Новая смета " ends in a space.
        /// </summary>
        static string Rows(EstimateRowsControl control) =>
            string.Join("|", control.Rows.Rows.Cast<System.Data.DataRow>().Select(r => r["NAME"] + " " + r["COST_TOTAL"]));

        [Fact]
        public void TheObjectEstimateScreenOpensOverEachObjectWithItsOwnRows()
        {
            // Both screens sit on the same form, so the check is that each screen loads only its
            // own object's rows.
            var school = Show(new ObjectEstimateGrid(Id(1)));
            var hospital = Show(new ObjectEstimateGrid(Id(2)));
            Assert.Equal("Школа", school.EstimateName);
            Assert.Equal("Кровля 50|Фундамент 100", Rows(school));
            Assert.Equal("Лифт 7", Rows(hospital));
        }

        [Fact]
        public void TheObjectEstimateAddsDoublesDeletesUndoesAndSumsItsEstimates()
        {
            // Records the information messages shown during the test. Dispose resets the static
            // Dialoger afterwards.
            var dialog = new ImportExportCommandsTests.Dialog();
            LoggerHelpMethods.Dialoger = dialog;
            IObjectEstimateGrid grid = Show(new ObjectEstimateGrid(Id(1)));
            var rows = (EstimateRowsControl)grid;

            // The new empty estimate is inserted between the existing rows and becomes the current
            // row.
            grid.InsertEmptyLsr();
            Assert.True(grid.IsNewCurrentLsr());
            Assert.Equal("Кровля 50|Новая смета |Фундамент 100", Rows(rows));
            grid.DeleteCurrentObjectEstimate();
            Assert.Equal("Кровля 50|Фундамент 100", Rows(rows));
            // After the insert and the delete, the history table holds CODE_POS 2 and then 1.
            Assert.Equal(new long[] { 2, 1 }, grid.GetDataTable(t => t.KufHistory).Rows.Cast<System.Data.DataRow>().Select(r => (long)r["CODE_POS"]));
            grid.Undo();
            Assert.True(grid.CanRedo());
            Assert.Equal("Кровля 50|Новая смета |Фундамент 100", Rows(rows));
            // Undoing the delete and then undoing and redoing the insert returns the screen to the
            // state with the new row.
            grid.Undo();
            grid.Redo();
            Assert.Equal("Кровля 50|Новая смета |Фундамент 100", Rows(rows));
            // Running a fresh command after an undo empties the redo stack.
            grid.DeleteCurrentObjectEstimate();
            Assert.False(grid.CanRedo());

            Pick(rows, "Кровля");
            grid.InsertCopyLsr();
            Assert.False(grid.IsNewCurrentLsr());
            // 200 = Фундамент 100 + Кровля 50 + the copy of Кровля at 50, because the empty new
            // row was deleted above.
            grid.RecalculateByDialog();
            Assert.Equal(200.0, _cover.SimpleSelect("SELECT COST_TOTAL FROM S_OBJECT WHERE ID = @id", new Dictionary<string, object> { { "@id", Id(1) } }, r => r.Read() ? r[0] : null));

            grid.InsertNewRazdel();
            // Assert.Single also proves that none of the earlier commands showed a message.
            Assert.StartsWith("Не удалось добавить раздел.", Assert.Single(dialog.Shown));
        }

        [Fact]
        public void TheCompositeEstimateOpensFromItsListShowsItsSectionsAndEstimatesAndAddsRenamesAndDeletesWithUndo()
        {
            var showDialog = FirmTreeControl.ShowDialog;
            var held = DGSqlPClientStatic.ConnectionString;
            // The list reads through this connection string rather than SQLTools.Connection. It is
            // restored as soon as both open events have fired.
            DGSqlPClientStatic.ConnectionString = Fakes.Pg + ";Search Path=t016_est";
            var list = Show(new TreeFormViewControl(new TreeFormCompositeControl(null, new DialogsCompositeEstimateControlCreator())));
            var opened = new List<MyEstimateControl>();
            list.OpenEvent += (s, e) => opened.Add((MyEstimateControl)e.OpenedControl);
            var browser = ((TreeFormCompositeControl)list.Controls[0]).Browser.Grid;
            browser.CurrentCell = browser.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NAME"].Value == "Свод").Cells["NAME"];
            list.ExecuteSelect();
            list.ExecuteOpenReadOnly();
            DGSqlPClientStatic.ConnectionString = held;
            Assert.Equal(new[] { false, true }, opened.Select(o => o.ReadOnly));
            // What the list's OpenCompositeEstimate hands the composite estimate screen to show.
            var estimate = Show(new CompositeEstimateGrid(opened[0].IdEst));
            IArosObjecctEstimate composite = estimate;
            try
            {
                // Фундамент is bound to Свод itself, Глава 1 is its child section, and Больница is
                // the object bound to that section.
                Assert.Equal("Фундамент 100|Глава 1 |Больница ", Rows(estimate));

                composite.ExecuteAddSectionCommand();
                Assert.Equal("Фундамент 100|Глава 1 |Больница |Новый раздел ", Rows(estimate));
                // The stub renames the edited section to Глава 2 and confirms the group dialog.
                FirmTreeControl.ShowDialog = d => { ((VmEditGroupDialog)d).Name = "Глава 2"; return true; };
                composite.ExecuteEditCommand(At(estimate, "Новый раздел"));
                composite.ExecuteAddNewEstimateCommand();
                Assert.Equal("Фундамент 100|Глава 1 |Больница |Глава 2 |Новая смета ", Rows(estimate));

                composite.ExecuteUndoCommand();
                Assert.True(composite.RedoVisible);
                Assert.Equal("Фундамент 100|Глава 1 |Больница |Глава 2 ", Rows(estimate));
                // ModalShowDelete returns true here. As a new command after the undo, it also
                // clears redo.
                Assert.True(composite.ModalShowDelete(At(estimate, "Глава 2")));
                Assert.False(composite.RedoVisible);
                Assert.Equal("Фундамент 100|Глава 1 |Больница ", Rows(estimate));
                // The delete only flags the section as XDELETED under Свод, and Глава 1 is not
                // flagged.
                Assert.Equal(new[] { "Глава 2" }, _cover.SimpleSelect("SELECT NAME FROM S_COMPOSITE WHERE ID_S = @id AND XDELETED", new Dictionary<string, object> { { "@id", Id(31) } },
                    r => { var names = new List<string>(); while (r.Read()) names.Add((string)r[0]); return names; }));

                estimate.Recalculate();
                // 100 equals Фундамент's cost, so in this setup no other row adds to the stored
                // total.
                Assert.Equal(100.0, _cover.SimpleSelect("SELECT COST_TOTAL FROM S_COMPOSITE WHERE ID = @id", new Dictionary<string, object> { { "@id", Id(31) } }, r => r.Read() ? r[0] : null));
            }
            finally
            {
                // Restores the static dialog hook even when an assertion fails.
                FirmTreeControl.ShowDialog = showDialog;
            }
        }
    }
}
