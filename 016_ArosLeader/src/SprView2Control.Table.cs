/*
 * The list's work over its table (codeSpr) of the program's database (SQLTools.Connection, 009's
 * structure): the rows not deleted (a tree of groups where the table has them: groups in bold, each
 * row indented under its group); a row added, renamed or duplicated through the SprTreeView name
 * dialog (an empty name is refused); the other columns edited in the grid; a delete that marks the
 * row deleted; undo and redo of these steps; find, word wrap and marks. It is the grid control
 * (IArosViewControl) of the screen that hosts it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.ViewModel;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BriveTix;
using DaNet25f.Data;
using FenroTro.DaData;

namespace ArosLeader
{
    internal partial class SprView2Control : IArosViewControl
    {
        /// <summary>
        /// The tables the list works over: the column of a row's name, whether rows nest in groups
        /// (ID_PARENT, IS_GROUP), and the other columns shown and edited in the grid.
        /// </summary>
        private static readonly Dictionary<string, (string Name, string Header, bool Groups, (string Field, string Header, Type Type)[] Columns)> TableColumns =
            new Dictionary<string, (string, string, bool, (string, string, Type)[])>
            {
                { "REF_SECTION", ("NAME", "Наименование", false, new[] { ("TYPE_SYSTEM", "Система", typeof(int)) }) },
                { "REF_STAFF", ("NAME", "Исполнитель", false, new[] { ("COMMENT", "Примечание", typeof(string)) }) },
                // The table keeps no name: ENABLE_IN stands as its name; the headers (also Код, Порядок) are made up from the column names.
                { "REF_TYPE_SYSTEM", ("ENABLE_IN", "Где применяется", false, new[] { ("TYPE", "Код", typeof(int)), ("GRADE", "Порядок", typeof(int)) }) },
                { "AGREEMENT", ("NAME", "Наименование", true, new[] { ("NOMER", "Номер", typeof(string)), ("DATABEGIN", "Начало", typeof(DateTime)),
                    ("DATAEND", "Окончание", typeof(DateTime)), ("SUMMA", "Сумма", typeof(double)) }) },
            };

        private (string Name, string Header, bool Groups, (string Field, string Header, Type Type)[] Columns) _table;
        private List<Dictionary<string, object>> _read = new List<Dictionary<string, object>>();
        // The steps to undo and redo; a row set is shown refilled, but for a value the grid commits (_editing).
        private RowChanges _changes;
        private bool _filling, _editing;
        internal ToolStripTextBox findBox;

        public event EventHandler UpdateAllButtonsEvent;

        event EventHandler IArosViewControl.ClickEvent
        {
            add { OnClickExecuted += value; }
            remove { OnClickExecuted -= value; }
        }

        event EventHandler<ControlOpenEventArgs> IArosViewControl.OpenEvent { add { } remove { } }

        private DataGridViewTextBoxColumn[] Extras => new[] { col02, col03, col04, col05 };

        /// <summary>
        /// Sets the columns out for the table the list is made for (none for a table it doesn't know).
        /// </summary>
        private void SetUpTable()
        {
            _changes = new RowChanges(id => { if (!_editing) Refill(id); });
            if (codeSpr == null || !TableColumns.TryGetValue(codeSpr, out _table))
                return;
            col01.HeaderText = _table.Header;
            foreach (DataGridViewColumn column in sprViewGridView.Columns)
                column.ReadOnly = true;
            for (int i = 0; i < _table.Columns.Length; i++)
            {
                Extras[i].HeaderText = _table.Columns[i].Header;
                Extras[i].ValueType = _table.Columns[i].Type;
                Extras[i].Visible = true;
                Extras[i].ReadOnly = false;
            }
            sprViewGridView.ReadOnly = false;
            sprViewGridView.CellBeginEdit += (s, e) => e.Cancel = isReadOnly;
            sprViewGridView.CellValueChanged += GridOnCellValueChanged;
            sprViewGridView.DataError += (s, e) =>
            {
                e.ThrowException = false;
                e.Cancel = true;
                Say("Значение не подходит для столбца «" + sprViewGridView.Columns[e.ColumnIndex].HeaderText + "».");
            };
            sprViewGridView.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && sprViewGridView.Rows[e.RowIndex].Cells[0].Value is Guid id && ListMark.Contains(id))
                    e.CellStyle.BackColor = Color.Khaki;
            };
            sprViewGridView.CurrentCellChanged += (s, e) => UpdateAllButtonsEvent?.Invoke(this, EventArgs.Empty);
            findBox = new ToolStripTextBox { ToolTipText = "Найти (Enter)" };
            findBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ExecuteFind(); };
            toolStrip.Items.Add(findBox);
        }

        /// <summary>
        /// Hands the list to its screen: its rows are read when it first shows, its toolbar does the
        /// list's own work, and "Закрыть" closes the screen.
        /// </summary>
        internal void JoinScreen(Action exit)
        {
            HandleCreated += (s, e) => ExecuteRefreshRows();
            Append += (s, e) => CreateNewRow();
            Edit += (s, e) => ExecuteEdit();
            Duble += (s, e) => ExecuteDouble();
            Refres += (s, e) => ExecuteRefreshRows();
            Undo += (s, e) => ExecuteUndo();
            Redo += (s, e) => ExecuteRedo();
            Exit += (s, e) => exit();
        }

        private Guid RowId(int index) => (Guid)sprViewGridView.Rows[index].Cells[0].Value;

        private Dictionary<string, object> CurrentRow =>
            sprViewGridView.CurrentRow == null ? null : _read.FirstOrDefault(r => Equals(r["ID"], SelectedId));

        private bool IsGroup(Dictionary<string, object> row) => _table.Groups && row["IS_GROUP"] is bool && (bool)row["IS_GROUP"];

        private static void Say(string message)
        {
            Logger.LoggerHelpMethods.Dialoger?.InformationDialog(message, null);
        }

        /// <summary>
        /// Rereads the rows and shows them, keeping the row given (else the current one) current.
        /// </summary>
        public void ExecuteRefreshRows()
        {
            Refill(SelectedId);
        }

        private void Refill(Guid current)
        {
            var fields = new[] { "ID", _table.Name }.Concat(_table.Groups ? new[] { "ID_PARENT", "IS_GROUP" } : new string[0])
                .Concat(_table.Columns.Select(c => c.Field)).ToArray();
            _read = SQLTools.Connection.SimpleSelect("SELECT " + string.Join(", ", fields) + " FROM " + codeSpr +
                " WHERE COALESCE(XDELETED, @deleted) = @deleted ORDER BY " + _table.Name, new Dictionary<string, object> { { "@deleted", false } },
                reader =>
                {
                    var rows = new List<Dictionary<string, object>>();
                    while (reader.Read())
                        rows.Add(fields.Select((f, i) => (f, reader.GetValue(i))).ToDictionary(p => p.f, p => p.Item2));
                    return rows;
                });
            _filling = true;
            sprViewGridView.Rows.Clear();
            foreach (var (row, depth) in Ordered(DBNull.Value, 0))
            {
                int index = sprViewGridView.Rows.Add(new[] { row["ID"], row[_table.Name] }
                    .Concat(_table.Columns.Select(c => row[c.Field] is DBNull ? null : row[c.Field])).ToArray());
                var name = sprViewGridView.Rows[index].Cells[1];
                name.Style.Padding = new Padding(depth * 16, 0, 0, 0);
                if (IsGroup(row))
                    name.Style.Font = new Font(sprViewGridView.Font, FontStyle.Bold);
                if (Equals(row["ID"], current))
                    sprViewGridView.CurrentCell = name;
            }
            _filling = false;
            UpdateAllButtonsEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The rows in the order shown: without groups as read; with them, each group's groups and
        /// then its rows, each followed by what it holds.
        /// </summary>
        private IEnumerable<(Dictionary<string, object> Row, int Depth)> Ordered(object parent, int depth)
        {
            if (!_table.Groups)
                return _read.Select(r => (r, 0));
            return _read.Where(r => Equals(r["ID_PARENT"], parent)).OrderBy(r => !IsGroup(r))
                .SelectMany(r => new[] { (r, depth) }.Concat(IsGroup(r) ? Ordered(r["ID"], depth + 1) : new (Dictionary<string, object>, int)[0]));
        }

        /// <summary>
        /// Asks a row's name; null when the user cancels or leaves it empty (that is refused).
        /// </summary>
        internal static string AskName(object name, bool isEdit)
        {
            var vm = new VmEditGroupDialog(isEdit) { Name = name as string };
            if (!FirmTreeControl.ShowDialog(vm))
                return null;
            if (string.IsNullOrWhiteSpace(vm.Name))
            {
                Say("Наименование не может быть пустым.");
                return null;
            }
            return vm.Name.Trim();
        }

        private void AddRow(bool isGroup)
        {
            if (isReadOnly || (isGroup && !_table.Groups))
                return;
            var name = AskName(null, false);
            if (name == null)
                return;
            var values = new Dictionary<string, object> { { _table.Name, name } };
            if (_table.Groups)
            {
                var current = CurrentRow;
                values["ID_PARENT"] = current == null ? DBNull.Value : IsGroup(current) ? current["ID"] : current["ID_PARENT"];
                values["IS_GROUP"] = isGroup;
            }
            Insert(values);
        }

        private void Insert(Dictionary<string, object> values)
        {
            var id = Guid.NewGuid();
            values["ID"] = id;
            _changes.Insert(codeSpr, values);
            Refill(id);
        }

        private static Dictionary<string, object> Deleted(bool deleted) => new Dictionary<string, object> { { "XDELETED", deleted } };

        private RowChanges.Change Change(Guid id, Dictionary<string, object> before, Dictionary<string, object> after) =>
            new RowChanges.Change { Table = codeSpr, Id = id, Before = before, After = after };

        /// <summary>
        /// A value typed into one of the other columns of a row read is written at once (the grid is
        /// not refilled while it commits the edit).
        /// </summary>
        private void GridOnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var row = _filling || e.RowIndex < 0 || e.ColumnIndex < 2 ? null : _read.FirstOrDefault(r => Equals(r["ID"], RowId(e.RowIndex)));
            if (row == null)
                return;
            var (field, header, type) = _table.Columns[e.ColumnIndex - 2];
            var cell = sprViewGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var value = cell.Value ?? DBNull.Value;
            // Text the grid did not turn into the column's type (Mono's grid turns none) is read here.
            if (value is string && type != typeof(string))
                try
                {
                    value = ((string)value).Trim().Length == 0 ? DBNull.Value : Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    Say("Значение не подходит для столбца «" + header + "».");
                    _filling = true;
                    cell.Value = row[field] is DBNull ? null : row[field];
                    _filling = false;
                    return;
                }
            var before = new Dictionary<string, object> { { field, row[field] } };
            row[field] = value;
            _editing = true;
            try
            {
                _changes.Apply(Change((Guid)row["ID"], before, new Dictionary<string, object> { { field, value } }));
            }
            finally
            {
                _editing = false;
            }
        }

        public void CreateNewRow()
        {
            AddRow(false);
        }

        public void CreateNewEstimateRow(EnumCompositeEstimateRowType rowType)
        {
            AddRow(rowType == EnumCompositeEstimateRowType.GROUP);
        }

        public void ExecuteEdit()
        {
            var row = CurrentRow;
            if (row == null || isReadOnly)
                return;
            var name = AskName(row[_table.Name], true);
            if (name != null)
                _changes.Apply(Change((Guid)row["ID"], new Dictionary<string, object> { { _table.Name, row[_table.Name] } }, new Dictionary<string, object> { { _table.Name, name } }));
        }

        /// <summary>
        /// A copy of the current row (not of a group) under the name the user gives it.
        /// </summary>
        public void ExecuteDouble()
        {
            var row = CurrentRow;
            if (row == null || isReadOnly || IsGroup(row))
                return;
            var name = AskName(row[_table.Name], false);
            if (name == null)
                return;
            var values = row.Where(v => v.Key != "ID").ToDictionary(v => v.Key, v => v.Value);
            values[_table.Name] = name;
            Insert(values);
        }

        public void ExecuteDelete()
        {
            var row = CurrentRow;
            if (row != null && !isReadOnly)
                _changes.Apply(Change((Guid)row["ID"], Deleted(false), Deleted(true)));
        }

        /// <summary>
        /// "Выбрать" opens the current row's name for editing.
        /// </summary>
        public void ExecuteSelect()
        {
            ExecuteEdit();
        }

        public void ExecuteUndo()
        {
            _changes.Undo();
        }

        public void ExecuteRedo()
        {
            _changes.Redo();
        }

        /// <summary>
        /// Makes current the next row holding the text of the find box (from the top again at the
        /// end); with an empty box, the box takes the focus. Enter in the box finds too.
        /// </summary>
        public void ExecuteFind()
        {
            var text = findBox == null ? "" : findBox.Text.Trim();
            if (text.Length == 0)
            {
                findBox?.Focus();
                return;
            }
            var rows = sprViewGridView.Rows.Cast<DataGridViewRow>().ToList();
            int start = sprViewGridView.CurrentRow == null ? 0 : sprViewGridView.CurrentRow.Index + 1;
            var found = rows.Skip(start).Concat(rows.Take(start)).FirstOrDefault(r => r.Cells.Cast<DataGridViewCell>().Skip(1)
                .Any(c => Convert.ToString(c.Value).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0));
            if (found == null)
                Say("«" + text + "» не найдено.");
            else
                sprViewGridView.CurrentCell = found.Cells[1];
        }

        public void ExecuteWordWrapCommand(bool wrap)
        {
            sprViewGridView.DefaultCellStyle.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
            sprViewGridView.AutoSizeRowsMode = wrap ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        public void ExecuteMarkRow()
        {
            if (sprViewGridView.CurrentRow != null && !ListMark.Remove(SelectedId))
                ListMark.Add(SelectedId);
            sprViewGridView.Invalidate();
        }

        public void ExecuteMarkAll()
        {
            ListMark = sprViewGridView.Rows.Cast<DataGridViewRow>().Select(r => RowId(r.Index)).ToList();
            sprViewGridView.Invalidate();
        }

        public void ExecuteUnMarkAll()
        {
            ListMark.Clear();
            sprViewGridView.Invalidate();
        }

        /// <summary>
        /// The rows shown, as the visible columns hold them (what an export writes).
        /// </summary>
        public IList<DataRow> GetUnDeletedRows()
        {
            var table = new DataTable();
            var columns = sprViewGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            foreach (var column in columns)
                table.Columns.Add(column.HeaderText, typeof(object));
            foreach (DataGridViewRow row in sprViewGridView.Rows)
                table.Rows.Add(columns.Select(c => row.Cells[c.Index].Value).ToArray());
            return table.Rows.Cast<DataRow>().ToList();
        }

        public IGridViewContainer GridView => new VisibleColumns(sprViewGridView);

        /// <summary>
        /// The headers of the visible columns, as a screen's export reads them.
        /// </summary>
        private class VisibleColumns : IGridViewContainer
        {
            public VisibleColumns(DataGridView grid)
            {
                foreach (var column in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
                    GridView.Columns.Add(new System.Windows.Controls.GridViewColumn { Header = column.HeaderText });
            }

            public System.Windows.Controls.GridView GridView { get; } = new System.Windows.Controls.GridView();
        }

        public int GetCurrentCompositeEstimateCode => 0;
        public ISelectedGridObject GetSelectedObject() { return null; }
        public bool HasChildren() { var row = CurrentRow; return row != null && IsGroup(row) && _read.Any(r => Equals(r["ID_PARENT"], row["ID"])); }
        bool IArosViewControl.Focus() { return sprViewGridView.Focus(); }
        public void SelectCurrentCell() { sprViewGridView.Focus(); }

        private bool CanChange => !isReadOnly && sprViewGridView.CurrentRow != null;
        public bool IsAllowExecuteHideShowCommand() { return false; }
        public bool IsAllowExportToCommand() { return true; }
        public bool IsAllowPrintCommand() { return false; }
        public bool IsAllowExecuteRefresh() { return true; }
        public bool IsAllowExecuteRedo() { return _changes.CanRedo; }
        public bool IsAllowExecuteUndo() { return _changes.CanUndo; }
        public bool IsAllowExecuteFind() { return true; }
        public bool IsAllowExecuteDouble() { return CanChange; }
        public bool IsAllowExecuteDelete() { return CanChange; }
        public bool IsAllowExecuteEdit() { return CanChange; }
        public bool IsAllowExecuteAddItem() { return !isReadOnly; }
        public bool IsAllowExecuteAddGroup() { return !isReadOnly && _table.Groups; }
        public bool IsAllowExecuteSelect() { return sprViewGridView.CurrentRow != null; }
        public bool IsAllowExecuteOpenReadOnly() { return false; }
        public bool IsEnableDoubleCommand() { return CanChange; }
        public bool IsEnableRedoCommand() { return _changes.CanRedo; }
        public bool IsEnableUndoCommand() { return _changes.CanUndo; }
        public bool IsEnableDeleteCommand() { return CanChange; }
        public bool IsEnableEditCommand(bool withChildren) { return CanChange; }
        public void ExecuteHideShowCommand() { }
        public void ExecutePrintCommand() { }
    }
}
