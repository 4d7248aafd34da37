// 016: the reference screens' hosted control (SprTreeListControl, WinForms under Xvfb) over a database
// the start made (ProgramDatabases.Open): the common and the takedown coefficients (REF_KOEFF), the indexes
// (LI_INDEX_SCHEME_2 / LI_INDEX_ITEM_2) and the formula folders (F_PATH), made as their screens make
// them and driven through the commands their toolbars hand it (the screens themselves hold a WPF
// host Mono can't load).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArosCommon;
using ArosLeader;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using FenroTro.DaData;
using Logger;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Classes in the "SQLTools.Connection" collection run one after another, because they replace
    /// the same static holders and hooks.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class SprTreeListControlTests : IDisposable
    {
        /// <summary>
        /// The "_rf" suffix gives this class's databases a different name from the other screens'
        /// tests.
        /// </summary>
        private readonly StartedDatabase _db = new StartedDatabase("_rf");
        private readonly Func<object, bool> _showDialog = FirmTreeControl.ShowDialog;
        private readonly IMessageDialog _dialoger = LoggerHelpMethods.Dialoger;
        // The names the user gives in the group dialog, one per dialog (null cancels it), and the messages shown.
        private readonly Queue<string> _names = new Queue<string>();
        private readonly List<string> _messages = new List<string>();
        private readonly Form _form = new Form();

        public SprTreeListControlTests()
        {
            // The queued name is written into the dialog even when it is null. In that case the
            // hook returns false, so a null entry stands for the user cancelling.
            FirmTreeControl.ShowDialog = d =>
            {
                var name = _names.Dequeue();
                ((VmEditGroupDialog)d).Name = name;
                return name != null;
            };
            // The fake records the first argument of a message call as the shown text and returns
            // null.
            LoggerHelpMethods.Dialoger = Fakes.Make<IMessageDialog>((m, a) => { _messages.Add((string)a[0]); return null; });
        }

        public void Dispose()
        {
            _form.Dispose();
            FirmTreeControl.ShowDialog = _showDialog;
            LoggerHelpMethods.Dialoger = _dialoger;
            _db.Dispose();
        }

        private SprTreeListControl Show(SprTreeListControl control)
        {
            _form.Controls.Add(control);
            _form.Show();
            return control;
        }

        /// <summary>
        /// Fields within a row are joined by "|" and rows by "; ". A NULL column comes out as empty
        /// text and a boolean as "False" or "True". For example, a row with a NULL salary reads
        /// "Коэффициент 2|".
        /// </summary>
        private static string Rows(string sql)
        {
            return SQLTools.Connection.SimpleSelect(sql, r =>
            {
                var rows = new List<string>();
                while (r.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(r.GetValue)));
                return string.Join("; ", rows);
            });
        }

        /// <summary>
        /// Returns the text in column 1 of each grid row, in the grid's order.
        /// </summary>
        private static string[] Shown(SprTreeListControl control)
        {
            return control.List.sprViewGridView.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void TheCommonCoefficientsScreenAddsEditsRefusesAnEmptyNameDeletesAndUndoes()
        {
            var control = Show(SprTreeListControl.CommonCoefficients(new ArosDrag()));
            _names.Enqueue("Зимнее удорожание");
            // The group takes the first queued name.
            control.ExecuteCommand(CommandType.AddGroup);
            // Selecting the new group, the first node under the root, makes the following items go
            // inside it.
            control.Tree.SelectedNode = control.Tree.Nodes[0].Nodes[0];
            // The third name is whitespace only, so that item is refused and only the first two
            // are listed.
            foreach (var name in new[] { "Коэффициент 1", "Коэффициент 2", "  " })
            {
                _names.Enqueue(name);
                control.ExecuteCommand(CommandType.AddItem);
            }
            Assert.Equal(new[] { "Наименование не может быть пустым." }, _messages);
            Assert.Equal(new[] { "Коэффициент 1", "Коэффициент 2" }, Shown(control));

            // The ОЗП value typed into the first row, a wrong one refused; then the row renamed through the list's own button.
            var grid = control.List.sprViewGridView;
            // Row 0 becomes current so that the toolbar's edit button acts on "Коэффициент 1".
            grid.CurrentCell = grid.Rows[0].Cells[1];
            // The text "1,15" is stored as 1.15 in R_SALARY. The stored row shows "много" left
            // M_SALARY empty.
            grid.Rows[0].Cells[4].Value = "1,15";
            grid.Rows[0].Cells[5].Value = "много";
            _names.Enqueue("Коэффициент 1 (зима)");
            // Toolbar item 1 opens the group dialog for the current row, which takes "Коэффициент
            // 1 (зима)".
            control.List.toolStrip.Items[1].PerformClick();
            Assert.Equal("Зимнее удорожание|Коэффициент 1 (зима)|1.15||False; Зимнее удорожание|Коэффициент 2|||False", Rows(
                "SELECT g.NAME, k.NAME, k.R_SALARY::text, k.M_SALARY::text, k.XDELETED FROM REF_KOEFF k JOIN REF_KOEFF g ON g.ID = k.ID_PARENT AND g.IS_GROUP WHERE NOT k.IS_GROUP ORDER BY k.NAME"));

            // The delete removes the current, renamed row.
            control.ExecuteCommand(CommandType.Delete);
            Assert.Equal(new[] { "Коэффициент 2" }, Shown(control));
            // The first undo brings back the deleted row and the second reverts the rename. The
            // stored check shows the typed 1.15 survives both undos.
            control.Undo();
            Assert.Equal(new[] { "Коэффициент 1 (зима)", "Коэффициент 2" }, Shown(control));
            control.Undo();
            Assert.Equal("Коэффициент 1|1.15; Коэффициент 2|", Rows("SELECT NAME, R_SALARY::text FROM REF_KOEFF WHERE NOT IS_GROUP AND NOT XDELETED ORDER BY NAME"));
        }

        [Fact]
        public void TheTakedownScreenAddsRenamesRefusesAnEmptyNameDeletesAndUndoesApartFromTheCommonCoefficients()
        {
            // A common coefficient is inserted directly with no TYPE. This lets the test check
            // that the takedown screen and the common screen each list only their own rows.
            SQLTools.Connection.NonQuery("INSERT INTO REF_KOEFF (ID, XDELETED, IS_GROUP, NAME) VALUES (@id, false, false, 'Зимнее удорожание')",
                new Dictionary<string, object> { { "id", Guid.NewGuid() } });
            var control = Show(SprTreeListControl.Takedown(new ArosDrag()));
            foreach (var name in new[] { "Разборка кладки", "Разборка перегородок" })
            {
                _names.Enqueue(name);
                control.ExecuteCommand(CommandType.AddItem);
            }
            var grid = control.List.sprViewGridView;
            // Row 1 is current, so both edits act on "Разборка перегородок". The first renames it,
            // and the second, given " ", is refused.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            _names.Enqueue("Разборка стен");
            control.ExecuteCommand(CommandType.Edit);
            _names.Enqueue(" ");
            control.ExecuteCommand(CommandType.Edit);
            Assert.Equal(new[] { "Наименование не может быть пустым." }, _messages);
            Assert.Equal(new[] { "Разборка кладки", "Разборка стен" }, Shown(control));
            // Rows made on this screen are stored with TYPE set to
            // SprTreeListControl.TakedownType. The directly inserted row keeps an empty TYPE.
            Assert.Equal($"Зимнее удорожание|; Разборка кладки|{SprTreeListControl.TakedownType}; Разборка стен|{SprTreeListControl.TakedownType}",
                Rows("SELECT NAME, TYPE FROM REF_KOEFF WHERE NOT XDELETED ORDER BY NAME"));

            grid.CurrentCell = grid.Rows[0].Cells[1];
            control.ExecuteCommand(CommandType.Delete);
            Assert.Equal(new[] { "Разборка стен" }, Shown(control));
            control.Undo();
            Assert.Equal(new[] { "Разборка кладки", "Разборка стен" }, Shown(control));
            // A common coefficients control shown afterwards on the same form lists only the
            // inserted row, none of the takedown rows.
            Assert.Equal(new[] { "Зимнее удорожание" }, Shown(Show(SprTreeListControl.CommonCoefficients(new ArosDrag()))));
        }

        [Fact]
        public void TheIndexesScreenShowsTheSchemesIndexesTakesNoAdditionAndDeletes()
        {
            Guid scheme = Guid.NewGuid();
            // One scheme with two items is inserted straight into the tables before the control
            // loads.
            SQLTools.Connection.NonQuery("INSERT INTO LI_INDEX_SCHEME_2 (ID, XDELETED, NAME, REGION) VALUES (@scheme, false, 'Москва 2024', 77);" +
                "INSERT INTO LI_INDEX_ITEM_2 (ID, XDELETED, ID_SCHEME, CODE, NAME) VALUES (@i1, false, @scheme, '01', 'Земляные работы')," +
                " (@i2, false, @scheme, '02', 'Кровля')",
                new Dictionary<string, object> { { "scheme", scheme }, { "i1", Guid.NewGuid() }, { "i2", Guid.NewGuid() } });
            var control = Show(SprTreeListControl.Indexes(new ArosDrag()));
            // The scheme appears as the first node under the root, and selecting it fills the list
            // with its items.
            control.Tree.SelectedNode = control.Tree.Nodes[0].Nodes[0];
            Assert.Equal("Москва 2024", control.Tree.SelectedNode.Text);
            Assert.Equal(new[] { "Земляные работы", "Кровля" }, Shown(control));

            // The rows shown after the delete prove that neither of these two toolbar clicks added
            // a row.
            control.List.toolStrip.Items[0].PerformClick();
            control.List.toolStrip.Items[1].PerformClick();
            control.List.sprViewGridView.CurrentCell = control.List.sprViewGridView.Rows[1].Cells[1];
            control.ExecuteCommand(CommandType.Delete);
            Assert.Equal(new[] { "Земляные работы" }, Shown(control));
            // The delete keeps the item in the table and only sets its XDELETED flag.
            Assert.Equal("Кровля|True", Rows("SELECT NAME, XDELETED FROM LI_INDEX_ITEM_2 WHERE XDELETED"));
        }

        [Fact]
        public void TheFormulasScreenAddsRenamesRefusesAnEmptyNameDeletesAndUndoesItsFolders()
        {
            var control = Show(SprTreeListControl.FormulaFolders(new ArosDrag()));
            // The three names go to three AddGroup commands. The empty third one is refused and
            // yields the only message.
            foreach (var name in new[] { "Отделка", "Кровля", "" })
            {
                _names.Enqueue(name);
                control.ExecuteCommand(CommandType.AddGroup);
            }
            Assert.Equal(new[] { "Наименование не может быть пустым." }, _messages);
            // The asserts show the folders listed in name order, so index 1 is "Отделка" (after
            // "Кровля"). The rename turns it into "Отделка фасадов".
            control.Tree.SelectedNode = control.Tree.Nodes[0].Nodes[1];
            _names.Enqueue("Отделка фасадов");
            control.ExecuteCommand(CommandType.Edit);
            _names.Enqueue("Штукатурка");
            // Toolbar item 0 adds a folder named "Штукатурка" under the selected folder, as its
            // stored parent shows.
            control.List.toolStrip.Items[0].PerformClick();
            Assert.Equal("Кровля|; Отделка фасадов|; Штукатурка|Отделка фасадов", Rows(
                "SELECT f.NAME, p.NAME FROM F_PATH f LEFT JOIN F_PATH p ON p.ID = f.ID_PARENT ORDER BY f.NAME"));
            Assert.Equal(new[] { "Штукатурка" }, Shown(control));

            // Up moves the selection from the folder to the root node, "Все".
            control.Up();
            Assert.Equal("Все", control.Tree.SelectedNode.Text);
            control.Tree.SelectedNode = control.Tree.Nodes[0].Nodes[0];
            // The first folder, "Кровля", is deleted and undone, with the tree's child nodes
            // checked after each step.
            control.ExecuteCommand(CommandType.Delete);
            Assert.Equal(new[] { "Отделка фасадов" }, control.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            control.Undo();
            Assert.Equal(new[] { "Кровля", "Отделка фасадов" }, control.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}
