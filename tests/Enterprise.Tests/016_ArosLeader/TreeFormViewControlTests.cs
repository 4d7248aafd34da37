// 016: the list screens' grid control over 048's tree browsers (WinForms under Xvfb), on tables the
// test makes: the composite list allows by the current row, refreshes the buttons after the row's
// flags change and deletes; the object list hosts its browser and hands on the object entered.
using System;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.ViewModel;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BriveTix;
using CommonDialogs;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// This class shares the collection because it changes the static
    /// DGSqlPClientStatic.ConnectionString, which Dispose restores.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class TreeFormViewControlTests : IDisposable
    {
        readonly string _held = DaNet25f.Data.DGSqlPClientStatic.ConnectionString;

        public void Dispose() => DaNet25f.Data.DGSqlPClientStatic.ConnectionString = _held;

        static readonly string Pg = Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
            ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test";

        static string[] Names(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NAME"].Value).ToArray();

        /// <summary>
        /// Makes the single row with that name current; Single throws if the name is missing or
        /// repeated.
        /// </summary>
        static void Pick(DataGridView grid, string name) =>
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NAME"].Value == name).Cells["NAME"];

        /// <summary>
        /// Recreates schema t016k holding one table with the given rows. The static connection
        /// string gets "Search Path=t016k" so the controls' own queries find the table. The caller
        /// disposes the returned connection.
        /// </summary>
        static IConnectionCover Tables(string table, string rows)
        {
            var db = ConnectionCover.Open(DatabaseType.PostgreSql, Pg);
            db.Execute("DROP SCHEMA IF EXISTS t016k CASCADE; CREATE SCHEMA t016k; SET search_path TO t016k;"
                + $"CREATE TABLE {table} (ID uuid, ID_S uuid, IS_GROUP boolean, NAME text, S_DATE text, COST_TOTAL float8, XDELETED boolean);"
                + $"INSERT INTO {table} VALUES {rows}");
            DaNet25f.Data.DGSqlPClientStatic.ConnectionString = Pg + ";Search Path=t016k";
            return db;
        }

        [Fact]
        public void CompositeListAllowsByTheRowAndDeletes()
        {
            Guid folder = Guid.NewGuid(), svod = Guid.NewGuid(), other = Guid.NewGuid();
            using (var db = Tables("S_COMPOSITE", $"('{folder}', NULL, true, 'Папка', NULL, NULL, false), ('{svod}', '{folder}', false, 'Свод', NULL, 30, false),"
                + $"('{other}', NULL, false, 'Смета А', NULL, 5, false)"))
            using (var form = new Form())
            {
                var view = new TreeFormViewControl(new TreeFormCompositeControl(null, new DialogsCompositeEstimateControlCreator()));
                form.Controls.Add(view);
                form.Show();
                var grid = ((TreeFormCompositeControl)view.Controls[0]).Browser.Grid;
                bool? deleteAtUpdate = null;
                // Each button refresh records whether delete was allowed at that moment, so the
                // asserts can read what the buttons were refreshed with.
                view.UpdateAllButtonsEvent += (s, e) => deleteAtUpdate = view.IsAllowExecuteDelete();

                // For a top-level estimate row, delete is allowed, and so are edit, hide/show and
                // refresh. Adding and printing are not.
                Pick(grid, "Смета А");
                Assert.True(deleteAtUpdate);
                Assert.True(view.IsAllowExecuteEdit() && view.IsAllowExecuteHideShowCommand() && view.IsAllowExecuteRefresh());
                Assert.False(view.IsAllowExecuteAddGroup() || view.IsAllowExecuteAddItem() || view.IsAllowPrintCommand());
                Assert.False(view.HasChildren());
                Pick(grid, "Папка");
                Assert.True(view.HasChildren());
                // Opening the folder lists ".." followed by its one child, "Свод".
                view.ExecuteSelect();
                Assert.Equal(new[] { "..", "Свод" }, Names(grid));
                Pick(grid, "..");
                // On the ".." row, delete is not allowed and ExecuteDelete leaves the list
                // unchanged.
                Assert.False(deleteAtUpdate);
                view.ExecuteDelete();
                Assert.Equal(new[] { "..", "Свод" }, Names(grid));
                // Selecting ".." goes back up, where "Смета А" can be picked again.
                view.ExecuteSelect();
                Pick(grid, "Смета А");
                // The asserts show the group command adds no visible row (adding a group was
                // asserted not allowed). The delete then removes "Смета А", leaving only "Папка".
                view.CreateNewEstimateRow(EnumCompositeEstimateRowType.GROUP);
                view.ExecuteDelete();
                Assert.Equal(new[] { "Папка" }, Names(grid));
                // The deleted estimate stays in the table with XDELETED set to true.
                Assert.Equal(true, db.Query($"SELECT XDELETED FROM S_COMPOSITE WHERE ID = '{other}'").Rows[0][0]);
                db.Execute("DROP SCHEMA t016k CASCADE");
            }
        }

        [Fact]
        public void ObjectListHostsItsBrowserAndOpensTheObjectEntered()
        {
            Guid obj = Guid.NewGuid();
            // The second object is stored already deleted, so the browser is expected to leave it
            // out.
            using (var db = Tables("S_OBJECT", $"('{obj}', NULL, false, 'Объект', NULL, 10, false), ('{Guid.NewGuid()}', NULL, false, 'Удалён', NULL, 1, true)"))
            using (var form = new Form())
            {
                var view = new TreeFormViewControl(new TreeFormObjectControl(null, new ObjectEstimateControlCreator()));
                Control opened = null;
                view.OpenEvent += (s, e) => opened = e.OpenedControl;
                form.Controls.Add(view);
                form.Show();
                var grid = ((TreeFormObjectControl)view.Controls[0]).Browser.Grid;

                Assert.Equal(new[] { "Объект" }, Names(grid));
                Pick(grid, "Объект");
                // Editing the current object raises OpenEvent with the opened control. Its type is
                // checked by name and namespace only.
                view.ExecuteEdit();
                Assert.Equal("MyEstimateControl", opened.GetType().Name);
                Assert.Equal("Object_Estimate_Dialog_Controls.EstimateGrid.Decorators", opened.GetType().Namespace);
                db.Execute("DROP SCHEMA t016k CASCADE");
            }
        }
    }
}
