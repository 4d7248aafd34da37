/*
 * The code tree control of the materials and machines screens: the live rows of one of 009's
 * reference trees (M_PATH or X_PATH) as a tree of groups beside a grid of the chosen group's items
 * (code, name or full name, unit). Groups and items are added, edited, doubled and deleted (a
 * delete marks the row and what lies under it XDELETED); each change is kept in one RowChanges
 * history, so it is undone and redone; a row is found by its code or name; the tree hides; the
 * names show short, on several lines or full; items are marked (kept by id, shown in colour); a
 * drag from the grid puts the marked items' ids, else the chosen item's, into the drag buffer. A
 * row's unit is kept in INFO, as 027's lines read it (made up, see stubs/CaltabexDatabase/PathItem.cs).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.LeaderSettings;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using ZalviRix;

namespace ArosLeader.SprTreeView
{
    internal class PathTreeControl : UserControl, ICodeTreeControl
    {
        /// <summary>The columns a row is read and added with, and the dialog's fields for the first four.</summary>
        private static readonly string[] Columns = { "CODE", "NAME", "FULLNAME", "INFO", "ID_PARENT", "IS_GROUP", "TYPE", "TYPE_SYSTEM", "XDELETED" };
        private static readonly string[] Labels = { "Код", "Наименование", "Полное наименование", "Единица измерения" };

        /// <summary>
        /// Asks for values (title, field labels, current values); null when the user cancels.
        /// </summary>
        internal static Func<string, string[], string[], string[]> ShowDialog = AskValues;

        /// <summary>Tells the user why a command does nothing (021's message dialog).</summary>
        internal static Action<string> Refuse = text => TalbeTro.MessageDialog.ShowInformation(text);

        private readonly string _table;
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 240, HideSelection = false };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        private readonly DataGridViewTextBoxColumn _nameColumn = new DataGridViewTextBoxColumn
        {
            DataPropertyName = "NAME", HeaderText = "Наименование", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
        };
        private readonly RowChanges _changes;
        private readonly HashSet<Guid> _marks = new HashSet<Guid>();
        private DataTable _rows = new DataTable();
        private bool _groupChosen = true;
        private Guid? _pending;
        private System.Drawing.Point _down;
        private bool _dragged;

        public PathTreeControl(string table)
        {
            _table = table;
            _changes = new RowChanges(Reselect);
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CODE", HeaderText = "Код" });
            _grid.Columns.Add(_nameColumn);
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "INFO", HeaderText = "Ед. изм." });
            _tree.AfterSelect += (s, e) => { _groupChosen = true; ShowGroup(); };
            _grid.CellClick += (s, e) => _groupChosen = false;
            _grid.MouseDown += (s, e) => { _down = e.Location; _dragged = false; };
            _grid.MouseMove += GridOnMouseMove;
            _grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && _marks.Contains((Guid)((DataRowView)_grid.Rows[e.RowIndex].DataBoundItem).Row["ID"]))
                    e.CellStyle.BackColor = System.Drawing.Color.Khaki;
            };
            Controls.Add(_grid);
            Controls.Add(_tree);
            HandleCreated += (s, e) =>
            {
                Reload();
                if (_pending != null) SelectByNodeId(_pending.Value);
            };
        }

        /// <summary>The screen's drag buffer (the root's), which a drag fills; null: none.</summary>
        public ICaltabexDragable DragBuffer { get; set; }

        public bool CanUndo => _changes.CanUndo;

        public bool CanRedo => _changes.CanRedo;

        public IEnumerable<ICodeTreeItem> RootItems => Children(DBNull.Value);

        /// <summary>The chosen item of the grid, or the chosen group when it was chosen last (null for "Все").</summary>
        public ICodeTreeItem SelectedItem
        {
            get
            {
                var row = !_groupChosen && _grid.CurrentRow != null ? ((DataRowView)_grid.CurrentRow.DataBoundItem).Row : CurrentGroup;
                return row == null ? null : new Node(this, row);
            }
        }

        private DataRow CurrentGroup => _tree.SelectedNode?.Tag is Guid ? Row((Guid)_tree.SelectedNode.Tag) : null;

        private DataRow Row(Guid id) => _rows.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r["ID"], id));

        public T GetSelectValue<T>(string field, SprPipe refbook)
        {
            var node = (Node)SelectedItem;
            if (node == null || !_rows.Columns.Contains(field)) return default(T);
            return node.Row[field] is T value ? value : default(T);
        }

        /// <summary>Chooses the row (before the control shows, once it has read its rows).</summary>
        public void SelectByNodeId(Guid id)
        {
            _pending = IsHandleCreated ? (Guid?)null : id;
            var row = Row(id);
            if (row == null) return;
            if (IsGroup(row))
            {
                xAros_Tools.Find(_tree.Nodes, id);
                _groupChosen = true;
                return;
            }
            if (!(row["ID_PARENT"] is Guid) || !xAros_Tools.Find(_tree.Nodes, (Guid)row["ID_PARENT"]))
                _tree.SelectedNode = _tree.Nodes[0];
            var line = _grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Equals(((DataRowView)r.DataBoundItem).Row["ID"], id));
            if (line != null) _grid.CurrentCell = line.Cells[0];
            _groupChosen = false;
        }

        /// <summary>
        /// Rereads the live rows and rebuilds the tree, keeping the chosen group (else "Все").
        /// </summary>
        public void Reload()
        {
            var keep = CurrentGroup?["ID"];
            _rows = SQLTools.Connection.SimpleSelect("SELECT ID, " + string.Join(", ", Columns) + " FROM " + _table
                + " WHERE XDELETED IS NOT TRUE ORDER BY CODE, NAME", new Dictionary<string, object>(), reader =>
                {
                    var table = new DataTable();
                    table.Load(reader);
                    return table;
                });
            foreach (DataColumn column in _rows.Columns)
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            _tree.Nodes.Clear();
            var all = _tree.Nodes.Add("Все");
            AddGroups(all.Nodes, DBNull.Value);
            all.Expand();
            if (!(keep is Guid) || !xAros_Tools.Find(_tree.Nodes, (Guid)keep))
                _tree.SelectedNode = all;
            ShowGroup();
        }

        public void AddGroup() => Add(true);

        public void AddItem() => Add(false);

        /// <summary>
        /// Edits the chosen row's code, names and unit; a name left empty is refused.
        /// </summary>
        public void Edit(Guid? id)
        {
            var row = id == null ? null : Row(id.Value);
            if (row == null) return;
            var values = Ask("Изменить", row);
            if (values == null) return;
            _changes.Apply(Change(row, Enumerable.Range(0, values.Length).ToDictionary(i => Columns[i], i => values[i])));
        }

        /// <summary>Adds a copy of the chosen item beside it.</summary>
        public void Double(Guid? id)
        {
            var row = id == null ? null : Row(id.Value);
            if (row == null || IsGroup(row)) return;
            Insert(Values(row));
        }

        /// <summary>Marks the row deleted, and everything under it.</summary>
        public void Delete(Guid? id)
        {
            var row = id == null ? null : Row(id.Value);
            if (row == null) return;
            _changes.Apply(new[] { row }.Concat(Descendants(id.Value))
                .Select(r => Change(r, new Dictionary<string, object> { { "XDELETED", true } })).ToArray());
        }

        /// <summary>Writes the rows of the last change back as they were before it.</summary>
        public void Undo() => _changes.Undo();

        public void Redo() => _changes.Redo();

        /// <summary>Chooses the first row after the chosen one whose code or name holds the text asked for.</summary>
        public void Find()
        {
            var text = ShowDialog("Найти", new[] { "Код или наименование" }, new[] { "" })?[0];
            if (string.IsNullOrWhiteSpace(text)) return;
            var rows = _rows.Rows.Cast<DataRow>().ToList();
            var start = SelectedItem == null ? -1 : rows.IndexOf(((Node)SelectedItem).Row);
            var found = rows.Skip(start + 1).Concat(rows.Take(start + 1)).FirstOrDefault(r =>
                (Convert.ToString(r["CODE"]) + " " + Convert.ToString(r["NAME"])).IndexOf(text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0);
            if (found == null) Refuse("Ничего не найдено: " + text);
            else SelectByNodeId((Guid)found["ID"]);
        }

        /// <summary>Marks the chosen item, or unmarks it when it is marked.</summary>
        public void MarkOne()
        {
            var node = SelectedItem as Node;
            if (node != null && !_marks.Remove(node.Id)) _marks.Add(node.Id);
            _grid.Invalidate();
        }

        /// <summary>Marks every item shown, or (mark false) clears the marks.</summary>
        public void MarkAll(bool mark)
        {
            if (!mark) _marks.Clear();
            else foreach (DataGridViewRow row in _grid.Rows) _marks.Add((Guid)((DataRowView)row.DataBoundItem).Row["ID"]);
            _grid.Invalidate();
        }

        public bool IsMarked(Guid id) => _marks.Contains(id);

        /// <summary>
        /// Dragging with the left button puts the marked items' ids (in the tree's order; marked groups
        /// are left out), else the chosen item's, into the drag buffer, once a press.
        /// </summary>
        private void GridOnMouseMove(object sender, MouseEventArgs e)
        {
            var node = _groupChosen ? null : SelectedItem as Node;
            if (e.Button != MouseButtons.Left || DragBuffer == null || _dragged || (_marks.Count == 0 && node == null)) return;
            if (Math.Abs(e.X - _down.X) < SystemInformation.DragSize.Width && Math.Abs(e.Y - _down.Y) < SystemInformation.DragSize.Height) return;
            _dragged = true;
            DragBuffer.ClearDragArray();
            var ids = _marks.Count == 0 ? new[] { node.Id } : _rows.Rows.Cast<DataRow>().Where(r => !IsGroup(r)).Select(r => (Guid)r["ID"]).Where(_marks.Contains);
            foreach (var id in ids)
                DragBuffer.AddToDragArray(new ArosDragObject(id));
        }

        public void HideShowTree() => _tree.Visible = !_tree.Visible;

        /// <summary>Shows the full names (a row without one shows its name), or the names on one line or on several.</summary>
        public void ShowNames(bool fullName, ShortNameMode mode)
        {
            _nameColumn.DataPropertyName = fullName ? "SHOWN_FULLNAME" : "NAME";
            var multiLine = !fullName && mode == ShortNameMode.MultiLineShortName;
            _nameColumn.DefaultCellStyle.WrapMode = multiLine ? DataGridViewTriState.True : DataGridViewTriState.False;
            _grid.AutoSizeRowsMode = multiLine ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        /// <summary>Copies the names of the chosen row and the rows under it into their full names.</summary>
        public void CopyNameToFullName(Guid? id)
        {
            var row = id == null ? null : Row(id.Value);
            if (row == null) return;
            _changes.Apply(new[] { row }.Concat(Descendants(id.Value))
                .Select(r => Change(r, new Dictionary<string, object> { { "FULLNAME", r["NAME"] } })).ToArray());
        }

        private void Add(bool isGroup)
        {
            var parent = CurrentGroup;
            var values = Ask(isGroup ? "Добавить группу" : "Добавить", null);
            if (values == null) return;
            Insert(new[] { values[0], values[1], values[2], values[3], parent?["ID"] ?? DBNull.Value, isGroup,
                parent?["TYPE"] ?? DBNull.Value, parent?["TYPE_SYSTEM"] ?? DBNull.Value, false });
        }

        /// <summary>The dialog's values (blank ones as NULL), or null when cancelled or the name is empty.</summary>
        private object[] Ask(string title, DataRow row)
        {
            var values = ShowDialog(title, Labels, Labels.Select((l, i) => row == null ? "" : Convert.ToString(row[Columns[i]])).ToArray());
            if (values == null) return null;
            if (string.IsNullOrWhiteSpace(values[1]))
            {
                Refuse("Наименование не может быть пустым.");
                return null;
            }
            return values.Select(v => string.IsNullOrWhiteSpace(v) ? DBNull.Value : (object)v.Trim()).ToArray();
        }

        private static object[] Values(DataRow row) => Columns.Select(c => row[c]).ToArray();

        private IEnumerable<DataRow> Descendants(Guid id) =>
            _rows.Rows.Cast<DataRow>().Where(r => Equals(r["ID_PARENT"], id)).SelectMany(r => new[] { r }.Concat(Descendants((Guid)r["ID"])));

        /// <summary>The change of the row's columns given to the values given.</summary>
        private RowChanges.Change Change(DataRow row, Dictionary<string, object> after) => new RowChanges.Change
        {
            Table = _table, Id = (Guid)row["ID"], Before = after.Keys.ToDictionary(c => c, c => row[c]), After = after
        };

        /// <summary>Adds a row of the values given (values as parameters), kept to undo by its deleted mark.</summary>
        private void Insert(object[] values)
        {
            var id = Guid.NewGuid();
            var row = Columns.Select((c, i) => new { c, i }).ToDictionary(p => p.c, p => values[p.i]);
            row["ID"] = id;
            _changes.Insert(_table, row);
            Reselect(id);
        }

        /// <summary>Rereads the rows once a change is written, undone or redone, and chooses its row.</summary>
        private void Reselect(Guid id)
        {
            Reload();
            SelectByNodeId(id);
        }

        private void AddGroups(TreeNodeCollection nodes, object parentId)
        {
            foreach (var group in _rows.Rows.Cast<DataRow>().Where(r => IsGroup(r) && Equals(r["ID_PARENT"], parentId)))
            {
                var node = nodes.Add(Convert.ToString(group["CODE"]) + " " + Convert.ToString(group["NAME"]));
                node.Tag = group["ID"];
                AddGroups(node.Nodes, group["ID"]);
            }
        }

        private static bool IsGroup(DataRow row) => row["IS_GROUP"] is bool && (bool)row["IS_GROUP"];

        private IEnumerable<ICodeTreeItem> Children(object parentId) =>
            _rows.Rows.Cast<DataRow>().Where(r => Equals(r["ID_PARENT"], parentId)).Select(r => new Node(this, r)).ToList();

        /// <summary>Shows the chosen group's items, or every item under "Все".</summary>
        private void ShowGroup()
        {
            if (!_rows.Columns.Contains("SHOWN_FULLNAME"))
                _rows.Columns.Add("SHOWN_FULLNAME", typeof(string), "IsNull(FULLNAME, NAME)");
            var group = CurrentGroup;
            var view = new DataView(_rows) { RowFilter = "IsNull(IS_GROUP, false) = false" };
            if (group != null)
                view.RowFilter += " AND Convert(ID_PARENT, 'System.String') = '" + group["ID"] + "'";
            _grid.DataSource = view;
        }

        private static string[] AskValues(string title, string[] labels, string[] values)
        {
            using (var form = new Form { Text = title, Width = 420, Height = 90 + 50 * labels.Length, StartPosition = FormStartPosition.CenterParent })
            {
                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
                var boxes = labels.Select((l, i) => new TextBox { Width = 380, Text = values[i] }).ToArray();
                for (int i = 0; i < labels.Length; i++)
                {
                    panel.Controls.Add(new Label { Text = labels[i], AutoSize = true });
                    panel.Controls.Add(boxes[i]);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(panel);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? boxes.Select(b => b.Text).ToArray() : null;
            }
        }

        /// <summary>A row of the tree: its parent's and children's rows; it copies a row of the tree under itself.</summary>
        internal class Node : ICodeTreeItem
        {
            private readonly PathTreeControl _owner;

            public Node(PathTreeControl owner, DataRow row)
            {
                _owner = owner;
                Row = row;
            }

            public DataRow Row { get; }

            public Guid Id => (Guid)Row["ID"];

            public Guid? ParentId => Row["ID_PARENT"] as Guid?;

            public ICodeTreeItem Parent
            {
                get
                {
                    var parent = Row["ID_PARENT"] is Guid ? _owner.Row((Guid)Row["ID_PARENT"]) : null;
                    return parent == null ? null : new Node(_owner, parent);
                }
            }

            public IEnumerable<ICodeTreeItem> Children => _owner.Children(Row["ID"]);

            public void Copy(object item)
            {
                var copy = Values(((Node)item).Row);
                copy[4] = Row["ID"];
                _owner.Insert(copy);
            }

            public override string ToString() => Convert.ToString(Row["CODE"]) + " " + Convert.ToString(Row["NAME"]);
        }
    }
}
