// 016: reloading a reference shown as a tree beside a grid (xAros_Tools, WinForms under Xvfb) from
// a table of the program's database (PostgreSQL on localhost).
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.SprTreeView;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// This class has no collection attribute: it opens its own connection and builds its own
    /// table, with no shared holders involved.
    /// </summary>
    public class SprTreeToolsTests
    {
        /// <summary>
        /// The ids are fixed for the run so the fill callback and the asserts can recognise the
        /// root and the child.
        /// </summary>
        static readonly Guid Root = Guid.NewGuid(), Child = Guid.NewGuid();

        // Builds the tree from the bound rows: the root, with every other row below it.
        static void FillTree(DataGridView grid, TreeView tree, DataView view, IConnectionCover conn, string field, string table)
        {
            // Clearing first means a second call, during the reload, rebuilds the tree instead of
            // adding a second root.
            tree.Nodes.Clear();
            var root = tree.Nodes.Add("root");
            root.Tag = Root;
            foreach (DataRowView row in view)
                if ((Guid)row["id"] != Root)
                    root.Nodes.Add((string)row["name"]).Tag = (Guid)row["id"];
        }

        [Fact]
        public void AfterAReloadTheChangedRecordUnderTheSelectedNodeIsSelected()
        {
            // The connection string comes from ENTERPRISE_TEST_PG, or the local default when that
            // variable is unset.
            using (var conn = ConnectionCover.Open(DatabaseType.PostgreSql, Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test"))
            using (var form = new Form())
            {
                // Dropping the table first means a table left behind by an earlier failed run does
                // not change the result.
                conn.Execute("DROP TABLE IF EXISTS t016_spr; CREATE TABLE t016_spr (code int, name text, id uuid)");
                conn.Execute($"INSERT INTO t016_spr VALUES (-1, 'Все записи', '{Root}'), (1, 'Запись', '{Child}')");
                var view = new DataView();
                // The rows are selected before the view is bound, and the grid and tree are filled
                // only after the form is shown.
                Assert.True(conn.SelectRows("*", "t016_spr"));
                conn.BindViewTable(view);
                var grid = new DataGridView { DataSource = view };
                var tree = new TreeView();
                form.Controls.Add(grid);
                form.Controls.Add(tree);
                form.Show();
                FillTree(grid, tree, view, conn, "*", "t016_spr");
                tree.SelectedNode = tree.Nodes[0];
                bool afterSelect = false;

                // The reload is asked to bring the child record forward. The test expects the
                // child's node to be selected afterwards and the after-select callback to have
                // run.
                xAros_Tools.DoUpdateData(Child, grid, tree, view, "*", "t016_spr", FillTree,
                    (g, t, v, c, f, s) => afterSelect = true, conn);

                Assert.Equal(Child, (Guid)tree.SelectedNode.Tag);
                Assert.True(afterSelect);
                // The table is dropped only when every assert has passed; a failing run leaves it
                // for the next run's DROP IF EXISTS.
                conn.Execute("DROP TABLE t016_spr");
            }
        }
    }
}
