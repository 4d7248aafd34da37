// 016: the reference screens that host the reference list (SprView2Control, WinForms under Xvfb) over
// a database the start made (ProgramDatabases.Open): sections, executors and types of systems (a
// flat table) and contracts (groups); through the commands the screens hand their list: two rows
// added, one renamed, a column typed in (as the text the grid hands on), an empty name refused, a
// delete undone and redone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArosLeader;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.ViewModel;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using DaNet25f.Data;
using Logger;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("SQLTools.Connection")]
    public class ReferenceScreensTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// database. The "_sv" suffix is appended to the database name, and Dispose drops it after
        /// the form is gone.
        /// </summary>
        private readonly StartedDatabase _db = new StartedDatabase("_sv");
        /// <summary>
        /// The static hooks are read before the constructor replaces them, so Dispose can put back
        /// exactly what was there.
        /// </summary>
        private readonly Func<object, bool> _showDialog = FirmTreeControl.ShowDialog;
        private readonly ArosCommon.IMessageDialog _dialoger = LoggerHelpMethods.Dialoger;
        /// <summary>
        /// Each opening of the group dialog dequeues one name, in order. If a test opens the dialog
        /// more often than it queued names, Dequeue throws InvalidOperationException.
        /// </summary>
        private readonly Queue<string> _names = new Queue<string>();
        private readonly ImportExportCommandsTests.Dialog _dialog = new ImportExportCommandsTests.Dialog();
        private readonly Form _form = new Form();

        /// <summary>
        /// Every group dialog is accepted (the hook returns true) with the next queued name. The
        /// cast means any view model other than VmEditGroupDialog would throw. Message boxes go to
        /// _dialog, whose Shown list the tests assert.
        /// </summary>
        public ReferenceScreensTests()
        {
            FirmTreeControl.ShowDialog = vm => { ((VmEditGroupDialog)vm).Name = _names.Dequeue(); return true; };
            LoggerHelpMethods.Dialoger = _dialog;
        }

        /// <summary>
        /// Disposes the form holding the list first and drops the database last, after
        /// SQLTools.Connection and the other holders have been given back.
        /// </summary>
        public void Dispose()
        {
            _form.Dispose();
            FirmTreeControl.ShowDialog = _showDialog;
            LoggerHelpMethods.Dialoger = _dialoger;
            _db.Dispose();
        }

        /// <summary>
        /// Gives the list an empty JoinScreen callback and shows it on the shared form, as a screen
        /// would host it. Each test calls this once.
        /// </summary>
        private SprView2Control Show(string table)
        {
            var list = new SprView2Control(new ArosDrag(), table);
            list.JoinScreen(() => { });
            _form.Controls.Add(list);
            _form.Show();
            return list;
        }

        /// <summary>
        /// Joins rows with "|". Within a row, it skips the first cell, drops null values and joins
        /// the rest with spaces. A cell with left padding gets two leading spaces, so a contract
        /// inside a group reads "  Подряд на кровлю".
        /// </summary>
        private static string Shown(SprView2Control list) =>
            string.Join("|", list.sprViewGridView.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Skip(1)
                .Where(c => c.Value != null).Select(c => c.Style.Padding.Left > 0 ? "  " + c.Value : Convert.ToString(c.Value)))));

        /// <summary>
        /// Reads only the first column of each row and joins the rows with "|". No rows gives an
        /// empty string.
        /// </summary>
        private static string Stored(string sql) =>
            SQLTools.Connection.SimpleSelect(sql, null, r => { var rows = new List<string>(); while (r.Read()) rows.Add(Convert.ToString(r[0])); return string.Join("|", rows); });

        /// <summary>
        /// Each case names a table, its name column, and a second column whose value is typed in as
        /// text.
        /// </summary>
        [Theory]
        [InlineData("REF_SECTION", "NAME", "TYPE_SYSTEM", "3")]
        [InlineData("REF_STAFF", "NAME", "COMMENT", "прораб")]
        [InlineData("REF_TYPE_SYSTEM", "ENABLE_IN", "TYPE", "2")]
        public void TheScreenAddsRenamesRefusesAnEmptyNameAndUndoesADelete(string table, string name, string column, string value)
        {
            var list = Show(table);
            // The four names are taken, in order, by the two adds, the rename and the third add.
            // The last name is a single space.
            foreach (var n in new[] { "Сантехника", "Кровля", "Кровля и фасад", " " })
                _names.Enqueue(n);
            list.CreateNewRow();
            list.CreateNewRow();
            // The rename takes "Кровля и фасад". The asserts below show it lands on the row added
            // last, which is the current row.
            list.ExecuteEdit();
            // The value is set as a string, as the grid hands typed text on, even where the column
            // holds numbers.
            list.sprViewGridView.CurrentRow.Cells[2].Value = value;
            // The third add takes " " and is refused; exactly one message is expected.
            list.CreateNewRow();
            Assert.Equal("Наименование не может быть пустым.", _dialog.Shown.Single());

            // The delete removes the renamed current row, leaving only Сантехника.
            list.ExecuteDelete();
            Assert.Equal("Сантехника", Shown(list));
            // The undo brings the row back, with its typed value.
            list.ExecuteUndo();
            Assert.Equal("Кровля и фасад " + value + "|Сантехника", Shown(list));
            // The query joins the name and the column as text, with COALESCE turning NULL into ''.
            // Сантехника never got a value, so its line ends in a bare space: "Сантехника ". The
            // NOT XDELETED filter proves the undo cleared the deleted flag in the table, not just
            // in the grid.
            Assert.Equal("Кровля и фасад " + value + "|Сантехника ", Stored(
                "SELECT " + name + " || ' ' || COALESCE(CAST(" + column + " AS text), '') FROM " + table + " WHERE NOT XDELETED ORDER BY 1"));
        }

        [Fact]
        public void TheContractsScreenAddsAGroupContractsInItFindsAndUndoesAndRedoesADelete()
        {
            var list = Show("AGREEMENT");
            // The five names are taken in order by the group, the two contracts, the rename done
            // through ExecuteSelect, and the last add. The empty name at the end is refused.
            foreach (var n in new[] { "Москва", "Подряд на кровлю", "Поставка труб", "Поставка труб и арматуры", "" })
                _names.Enqueue(n);
            // The group is created first, and the two following adds place their contracts inside
            // it. The stored parent query checks this.
            list.CreateNewEstimateRow(EnumCompositeEstimateRowType.GROUP);
            list.CreateNewRow();
            list.CreateNewRow();
            // On the queue's order, ExecuteSelect opens the dialog for the current contract and
            // renames "Поставка труб" to "Поставка труб и арматуры". The next CreateNewRow then
            // takes "" and is refused.
            list.ExecuteSelect();
            list.CreateNewRow();
            // A double goes into column 5 of the current, renamed contract.
            list.sprViewGridView.CurrentRow.Cells[5].Value = 125000.5;
            // The expected text is written with a comma and switched to the culture's separator.
            // Under a "." culture it compares against "125000.5".
            Assert.Equal("Москва|  Подряд на кровлю|  Поставка труб и арматуры 125000,5".Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), Shown(list));
            // One "Москва" per non-group row: both contracts have the group as parent.
            Assert.Equal("Москва|Москва", Stored("SELECT g.NAME FROM AGREEMENT a JOIN AGREEMENT g ON g.ID = a.ID_PARENT AND g.IS_GROUP WHERE NOT a.IS_GROUP"));

            // The lowercase fragment matches "Подряд на кровлю". That row becomes the one the
            // following delete removes, as the redo assert shows.
            list.findBox.Text = "кровл";
            list.ExecuteFind();
            list.ExecuteDelete();
            list.ExecuteUndo();
            Assert.Contains("Подряд на кровлю", Shown(list));
            list.ExecuteRedo();
            // After the redo, the contract is gone again, while the group and the other contract
            // are unchanged.
            Assert.Equal("Москва|  Поставка труб и арматуры 125000,5".Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), Shown(list));
            // ORDER BY IS_GROUP DESC puts the group row before the contract.
            Assert.Equal("Москва|Поставка труб и арматуры", Stored("SELECT NAME FROM AGREEMENT WHERE NOT XDELETED ORDER BY IS_GROUP DESC"));
            // Only the refused empty name produced a message during the whole test.
            Assert.Equal("Наименование не может быть пустым.", _dialog.Shown.Single());
        }
    }
}
