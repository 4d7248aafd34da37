/*
 * The entity control of the reference screens over one table of the program's database (the
 * common coefficients REF_KOEFF, the index schemes and items LI_INDEX_SCHEME_2 / LI_INDEX_ITEM_2,
 * the formula folders F_PATH; the takedown coefficients, REF_KOEFF's rows of the takedown type, apart
 * from the common ones): the table's groups as a tree beside the reference list
 * (SprView2Control) of the chosen group's rows ("Все" shows them all). A group or a row is added,
 * renamed or doubled through the group dialog (an empty name is refused), a row's other columns are
 * typed into the list; a delete marks the row deleted; copy and paste add a copy to the chosen
 * group; every change can be undone and redone; marks are kept by id and shown in colour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.LeaderSettings;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using Logger;
using ZalviRix;
using CommandType = ArosLeader.ViewModel.CommandType;

namespace ArosLeader.SprTreeView
{
    internal class SprTreeListControl : UserControl, IEntityControl
    {
        private readonly string _table, _groupTable, _parent, _groupParent, _isGroup;
        private readonly string[] _columns;
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        private readonly RowChanges _changes;
        private DataTable _groups = new DataTable(), _rows = new DataTable();
        private Dictionary<string, object> _copied;
        // _reload is unset while a value typed into the list is written: the list already shows it.
        private bool _treeActive, _filling, _shortName = true, _reload = true;

        /// <summary>
        /// REF_KOEFF.TYPE of a takedown coefficient: made up, the repository names no value. 058's
        /// SprXml reads the takedown coefficients from the year base's own table koefdemontazh,
        /// beside koefcommon; the program's structure has no such table, so the takedown screen
        /// keeps them as REF_KOEFF rows of this type.
        /// </summary>
        internal const int TakedownType = 2;

        // With a type the rows are chosen by TYPE: with _ofType those of the type (new rows are
        // written with it), else those of no type or another.
        private int? _type;
        private bool _ofType;

        /// <summary>
        /// The rows of table (their parent group in the column parent) in the list; the groups are
        /// the rows of groupTable (its parent column groupParent), else the table's rows whose
        /// isGroup is set, else all of its rows (then the list shows the chosen group's subgroups).
        /// The columns after the name are shown under their headers and typed into the list.
        /// </summary>
        public SprTreeListControl(ICaltabexDragable dragable, string table, string parent, string isGroup, string[] columns,
            string[] headers, string groupTable = null, string groupParent = null)
        {
            _table = table;
            _parent = parent;
            _isGroup = isGroup;
            _columns = columns;
            _changes = new RowChanges(id => { if (_reload) Reload(); });
            _groupTable = groupTable ?? table;
            _groupParent = groupParent ?? parent;
            List = new SprView2Control(dragable, table) { Dock = DockStyle.Fill };
            var grid = List.sprViewGridView;
            grid.ReadOnly = false;
            foreach (DataGridViewColumn column in grid.Columns)
                column.ReadOnly = true;
            var shown = new[] { List.col02, List.col03, List.col04, List.col05 };
            for (var i = 0; i < columns.Length; i++)
            {
                var column = i < shown.Length ? shown[i] : new DataGridViewTextBoxColumn();
                if (i >= shown.Length) grid.Columns.Add(column);
                column.HeaderText = headers[i];
                column.Visible = true;
                column.ReadOnly = false;
            }
            List.col01.HeaderText = "Наименование";
            List.col01.MinimumWidth = 250;
            grid.CellValueChanged += GridOnCellValueChanged;
            grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && List.ListMark.Contains((Guid)grid.Rows[e.RowIndex].Cells[0].Value))
                    e.CellStyle.BackColor = Color.Khaki;
            };
            grid.Enter += (s, e) => { _treeActive = false; OnControlSelected?.Invoke(this, EventArgs.Empty); };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!_filling) _treeActive = false;
                OnControlCurrentChanged?.Invoke(this, EventArgs.Empty);
            };
            _tree.AfterSelect += (s, e) => { _treeActive = true; ShowGroup(); };
            _tree.Enter += (s, e) => _treeActive = true;
            List.Append += (s, e) => ExecuteCommand(isGroup == null && groupTable == null ? CommandType.AddGroup : CommandType.AddItem);
            List.Edit += (s, e) => { _treeActive = false; ExecuteCommand(CommandType.Edit); };
            List.Duble += (s, e) => ExecuteCommand(CommandType.Double);
            List.Refres += (s, e) => Reload();
            List.Undo += (s, e) => Undo();
            List.Redo += (s, e) => Redo();
            Controls.Add(List);
            Controls.Add(_tree);
            HandleCreated += (s, e) => Reload();
        }

        /// <summary>
        /// The common coefficients screen's control: the coefficients of REF_KOEFF (but the
        /// takedown ones) in their groups, with their short name and values by cost component (the
        /// headers are made up from the column names: the repository names none).
        /// </summary>
        internal static SprTreeListControl CommonCoefficients(ICaltabexDragable dragable)
        {
            return new SprTreeListControl(dragable, "REF_KOEFF", "ID_PARENT", "IS_GROUP",
                new[] { "SHORTNAME", "DIRECT_COST", "R_SALARY", "M_SALARY", "MACHINE", "MATERIAL", "BASIC_MATERIAL", "EQUIPMENT", "TRANSPORT", "R_JOB", "M_JOB" },
                new[] { "Краткое наименование", "ПЗ", "ОЗП", "ЗПМ", "ЭМ", "Материалы", "Основные материалы", "Оборудование", "Перевозка", "ТЗ", "ТЗМ" })
                { _type = TakedownType };
        }

        /// <summary>
        /// The takedown screen's control: the same over the takedown coefficients of REF_KOEFF.
        /// </summary>
        internal static SprTreeListControl Takedown(ICaltabexDragable dragable)
        {
            var control = CommonCoefficients(dragable);
            control._ofType = true;
            return control;
        }

        /// <summary>
        /// The indexes screen's control: the index schemes (LI_INDEX_SCHEME_2) beside their indexes
        /// (LI_INDEX_ITEM_2) with their codes; indexes come by import, so the list takes no
        /// additions or edits.
        /// </summary>
        internal static SprTreeListControl Indexes(ICaltabexDragable dragable)
        {
            var control = new SprTreeListControl(dragable, "LI_INDEX_ITEM_2", "ID_SCHEME", null, new[] { "CODE" }, new[] { "Код" }, "LI_INDEX_SCHEME_2", "ID_SCHEME");
            control.List.isReadOnly = true;
            control.List.sprViewGridView.ReadOnly = true;
            return control;
        }

        /// <summary>
        /// The formulas screen's control: the formula folders (F_PATH) beside the chosen folder's
        /// subfolders.
        /// </summary>
        internal static SprTreeListControl FormulaFolders(ICaltabexDragable dragable)
        {
            return new SprTreeListControl(dragable, "F_PATH", "ID_PARENT", null, new string[0], new string[0]);
        }

        /// <summary>
        /// The reference list the control shows the rows in.
        /// </summary>
        internal SprView2Control List { get; }

        internal TreeView Tree => _tree;

        public event EventHandler OnControlSelected;
        public event EventHandler OnControlCurrentChanged;
        public event EventHandler OnUpdateAllButtons;

        /// <summary>
        /// Every dialog is modal, so the control is always ready for the toolbar.
        /// </summary>
        public EntityInputMode InputMode => EntityInputMode.Default;

        /// <summary>
        /// The chosen group while the tree is worked in, else the list's current row.
        /// </summary>
        public object CurrentItem => _treeActive ? CurrentGroup : CurrentRow;

        public Func<object, bool> FuncCanEdit => item => !List.isReadOnly;
        public Func<object, bool> FuncCanSee => item => true;
        public Func<object, bool> FuncCanDelete => item => true;

        private DataRow CurrentRow => List.SelectedId == Guid.Empty ? null : _rows.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r["ID"], List.SelectedId));

        private DataRow CurrentGroup => _tree.SelectedNode?.Tag is Guid
            ? _groups.Rows.Cast<DataRow>().First(r => Equals(r["ID"], _tree.SelectedNode.Tag)) : null;

        public void ExecuteCommand(CommandType command)
        {
            switch (command)
            {
                case CommandType.AddGroup:
                    EditName(null, true, false);
                    break;
                case CommandType.AddItem:
                    EditName(null, false, false);
                    break;
                case CommandType.Edit:
                    if (CurrentItem != null) EditName((DataRow)CurrentItem, _treeActive, false);
                    break;
                case CommandType.Double:
                    if (CurrentRow != null) EditName(CurrentRow, false, true);
                    break;
                case CommandType.HideShowTree:
                    _tree.Visible = !_tree.Visible;
                    break;
                case CommandType.Delete:
                    var table = _treeActive ? _groupTable : _table;
                    if (CurrentItem != null) Set(table, (Guid)((DataRow)CurrentItem)["ID"], "XDELETED", true);
                    break;
            }
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        public void SelectCurrentCell() => List.sprViewGridView.Focus();

        public void CopyContent()
        {
            if (CurrentRow != null) _copied = Snapshot(_table, (Guid)CurrentRow["ID"]);
        }

        public void PasteContent()
        {
            if (_copied != null) Insert(_table, Copy(_copied, _parent));
        }

        public void ResetMarks()
        {
            List.ListMark.Clear();
            List.sprViewGridView.Invalidate();
        }

        public void ChangeMarks(bool mark)
        {
            if (List.SelectedId == Guid.Empty) return;
            List.ListMark.Remove(List.SelectedId);
            if (mark) List.ListMark.Add(List.SelectedId);
            List.sprViewGridView.Invalidate();
        }

        /// <summary>
        /// Marks every row the list shows.
        /// </summary>
        public void MarkAll()
        {
            foreach (DataGridViewRow row in List.sprViewGridView.Rows)
                if (!List.ListMark.Contains((Guid)row.Cells[0].Value)) List.ListMark.Add((Guid)row.Cells[0].Value);
            List.sprViewGridView.Invalidate();
        }

        /// <summary>
        /// The short name mode shows a row's short name (its name when it has none) on one line; the
        /// multi-line mode shows the full name wrapped over several lines.
        /// </summary>
        public void SetTemplateShownData(object shownData, ShortNameMode mode)
        {
            _shortName = mode == ShortNameMode.ShortName;
            List.col01.DefaultCellStyle.WrapMode = _shortName ? DataGridViewTriState.False : DataGridViewTriState.True;
            List.sprViewGridView.AutoSizeRowsMode = _shortName ? DataGridViewAutoSizeRowsMode.None : DataGridViewAutoSizeRowsMode.AllCells;
            ShowGroup();
        }

        /// <summary>
        /// How the list's columns take their widths (the formula screen's sizes).
        /// </summary>
        public void SetColumnsSize(DataGridViewAutoSizeColumnMode mode)
        {
            foreach (DataGridViewColumn column in List.sprViewGridView.Columns)
                column.AutoSizeMode = mode;
        }

        /// <summary>
        /// Chooses the group above the chosen one.
        /// </summary>
        public void Up()
        {
            if (_tree.SelectedNode?.Parent != null) _tree.SelectedNode = _tree.SelectedNode.Parent;
        }

        public void Undo()
        {
            if (!_changes.CanUndo) return;
            _changes.Undo();
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        public void Redo()
        {
            if (!_changes.CanRedo) return;
            _changes.Redo();
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a group or a row to the chosen group, renames one, or doubles a row, with the name
        /// the user gives in the group dialog; an empty name is refused and nothing is written.
        /// </summary>
        private void EditName(DataRow row, bool isGroup, bool copy)
        {
            var name = SprView2Control.AskName(row == null ? null : Convert.ToString(row["NAME"]), row != null && !copy);
            if (name == null) return;
            var table = isGroup ? _groupTable : _table;
            if (row != null && !copy)
            {
                Set(table, (Guid)row["ID"], "NAME", name);
                return;
            }
            var made = copy ? Copy(Snapshot(table, (Guid)row["ID"]), null) : new Dictionary<string, object>
            {
                { "ID", Guid.NewGuid() },
                { isGroup ? _groupParent : _parent, CurrentGroup == null ? (object)DBNull.Value : CurrentGroup["ID"] }
            };
            if (_isGroup != null && !copy) made[_isGroup] = isGroup;
            if (_ofType && !copy) made["TYPE"] = _type;
            made["NAME"] = name;
            Insert(table, made);
        }

        /// <summary>
        /// A value typed into the list is written to its column; one that is not of the column's
        /// type is refused and the list shows the row as it was.
        /// </summary>
        private void GridOnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_filling || e.RowIndex < 0) return;
            var grid = List.sprViewGridView;
            var id = (Guid)grid.Rows[e.RowIndex].Cells[0].Value;
            var name = _columns[e.ColumnIndex - 2];
            var text = Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Trim();
            var type = _rows.Columns[name].DataType;
            object value = DBNull.Value;
            try
            {
                if (text.Length > 0)
                    value = type == typeof(double) ? double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture) : Convert.ChangeType(text, type);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
            {
                LoggerHelpMethods.Dialoger?.InformationDialog("Неверное значение: " + text, null);
                if (IsHandleCreated) BeginInvoke((Action)ShowGroup);
                return;
            }
            // The list already shows the value: it is written without refilling the list in its own event.
            Set(_table, id, name, value, false);
        }

        /// <summary>
        /// A copy of a row under a new id (in the chosen group when parent is given).
        /// </summary>
        private Dictionary<string, object> Copy(Dictionary<string, object> row, string parent)
        {
            var copy = new Dictionary<string, object>(row, StringComparer.OrdinalIgnoreCase) { ["ID"] = Guid.NewGuid() };
            if (parent != null) copy[parent] = CurrentGroup == null ? (object)DBNull.Value : CurrentGroup["ID"];
            return copy;
        }

        /// <summary>
        /// Sets a row's column as a step the user can undo, and shows it unless the list already does.
        /// </summary>
        private void Set(string table, Guid id, string column, object value, bool reload = true)
        {
            _reload = reload;
            try
            {
                _changes.Apply(table, id, column, Snapshot(table, id)[column], value);
            }
            finally
            {
                _reload = true;
            }
        }

        /// <summary>
        /// Writes a new row (not deleted), keeps its deleted mark as a step the user can undo, and shows it.
        /// </summary>
        private void Insert(string table, Dictionary<string, object> values)
        {
            _changes.Insert(table, values);
            Reload();
        }

        /// <summary>
        /// The row of the table with the id, column by column.
        /// </summary>
        private static Dictionary<string, object> Snapshot(string table, Guid id)
        {
            return SQLTools.Connection.SimpleSelect("SELECT * FROM " + table + " WHERE ID = @ID", new Dictionary<string, object> { { "@ID", id } },
                reader =>
                {
                    var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    if (reader.Read())
                        for (var i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.GetValue(i);
                    return row;
                });
        }

        private DataTable Select(string table, string where, object flag)
        {
            var parameters = new Dictionary<string, object> { { "@deleted", false } };
            if (flag != null) parameters["@flag"] = flag;
            if (_type != null && table == _table)
            {
                parameters["@type"] = _type;
                where += _ofType ? " AND TYPE = @type" : " AND (TYPE IS NULL OR TYPE <> @type)";
            }
            return SQLTools.Connection.SimpleSelect("SELECT * FROM " + table + " WHERE (XDELETED IS NULL OR XDELETED = @deleted)" + where + " ORDER BY NAME",
                parameters, reader =>
                {
                    var rows = new DataTable();
                    rows.Load(reader);
                    return rows;
                });
        }

        /// <summary>
        /// Rereads the groups and rows and rebuilds the tree, keeping the chosen group (else "Все").
        /// </summary>
        public void Reload()
        {
            var keep = CurrentGroup == null ? (Guid?)null : (Guid)CurrentGroup["ID"];
            var active = _treeActive;
            var groupFlag = _isGroup != null && _groupTable == _table ? " AND " + _isGroup + " = @flag" : "";
            _groups = Select(_groupTable, groupFlag, groupFlag.Length > 0 ? (object)true : null);
            _rows = _isGroup == null && _groupTable == _table ? _groups
                : Select(_table, _isGroup != null ? " AND (" + _isGroup + " IS NULL OR " + _isGroup + " = @flag)" : "", _isGroup != null ? (object)false : null);
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            var all = _tree.Nodes.Add("Все");
            AddGroups(all.Nodes, DBNull.Value);
            all.Expand();
            if (keep == null || !xAros_Tools.Find(_tree.Nodes, keep.Value))
                _tree.SelectedNode = all;
            _tree.EndUpdate();
            _treeActive = active;
            ShowGroup();
        }

        private void AddGroups(TreeNodeCollection nodes, object parentId)
        {
            foreach (var group in _groups.Rows.Cast<DataRow>().Where(r => Equals(r[_groupParent], parentId)))
            {
                var node = nodes.Add(Convert.ToString(group["NAME"]));
                node.Tag = group["ID"];
                AddGroups(node.Nodes, group["ID"]);
            }
        }

        /// <summary>
        /// Shows the chosen group's rows in the list, or under "Все" every row whose group is shown.
        /// </summary>
        private void ShowGroup()
        {
            var group = CurrentGroup;
            var shown = new HashSet<object>(Nodes(_tree.Nodes).Select(n => n.Tag).Where(t => t != null)) { DBNull.Value };
            var rows = _rows.Rows.Cast<DataRow>().Where(r => group == null ? shown.Contains(r[_parent]) : Equals(r[_parent], group["ID"]));
            var hasShortName = _rows.Columns.Contains("SHORTNAME");
            _filling = true;
            List.Fill(rows.Select(r => new KeyValuePair<Guid, string[]>((Guid)r["ID"], new[]
            {
                Convert.ToString(_shortName && hasShortName && !(r["SHORTNAME"] is DBNull) && Convert.ToString(r["SHORTNAME"]).Length > 0 ? r["SHORTNAME"] : r["NAME"])
            }.Concat(_columns.Select(c => Convert.ToString(r[c]))).ToArray())));
            _filling = false;
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }
    }
}
