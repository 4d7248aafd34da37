/*
 * The entity control of the customers and contractors screens: the organisations of one kind (the
 * REF_FIRM rows of its TYPE that are not deleted) as a tree of groups beside a grid of the chosen
 * group's organisations ("Все" shows them all). A group is added or renamed through the group
 * dialog, an organisation added, edited or doubled through the organisation dialog; a delete marks
 * the row deleted; copy and paste add a copy of an organisation to the chosen group; marks are kept
 * by id and shown in colour. Each insert, edit and delete is kept in one RowChanges to undo and redo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.LeaderSettings;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.SprTreeView.Dialogs.Text;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using CommandType = ArosLeader.ViewModel.CommandType;

namespace ArosLeader.SprTreeView
{
    internal class FirmTreeControl : UserControl, IEntityControl
    {
        /// <summary>
        /// The organisation dialog's fields and the REF_FIRM columns they are kept in. The table
        /// has NAME and ShortName for the dialog's FullName and Name.
        /// </summary>
        private static readonly string[][] ItemColumns =
        {
            new[] { "Name", "ShortName" }, new[] { "FullName", "NAME" }, new[] { "Inn", "INN" }, new[] { "Kpp", "KPP" },
            new[] { "Ogrn", "OGRN" }, new[] { "Okpo", "OKPO" }, new[] { "Bank", "BANK" }, new[] { "RegisteredAdress", "ADDRESS" },
            new[] { "CurrentAdress", "CurrentAdress" }, new[] { "IsCurrentAdressSame", "AdressTheSame" }, new[] { "Phone", "PHONE" },
            new[] { "Face", "CONTACT_FACE" }, new[] { "AllDetailes", "AllDetails" }, new[] { "AdditionalData", "AdditionalData" },
            new[] { "SignatureLastName", "SignatureLastName" }, new[] { "SignaturePosition", "SignaturePosition" },
            new[] { "Leader", "LEADER" }, new[] { "Job", "JOB" }, new[] { "Cause", "CAUSE" }, new[] { "Comment", "COMMENT" }
        };

        /// <summary>
        /// Shows a dialog's view model in its window; true when the user confirmed it.
        /// </summary>
        internal static Func<object, bool> ShowDialog = vm =>
        {
            System.Windows.Window window = vm is VmEditGroupDialog ? (System.Windows.Window)new EditGroupDialog() : new EditItemDialog();
            window.DataContext = vm;
            ((CaltabexCommonWpf.BaseViewModel.VmOkCancel)vm).PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "DialogResult") window.DialogResult = true;
            };
            return window.ShowDialog() == true;
        };

        private static DataRow _copied;

        private readonly int _type;
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly DataGridViewTextBoxColumn _nameColumn = new DataGridViewTextBoxColumn
        {
            DataPropertyName = "SHOWN_NAME", HeaderText = "Наименование", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
        };
        private readonly HashSet<Guid> _marks = new HashSet<Guid>();
        private DataTable _rows = new DataTable();
        private readonly RowChanges _changes;

        public FirmTreeControl(bool isCustomer)
        {
            // REF_FIRM.TYPE of a customer and of a contractor, as the counterpart list keeps them.
            _type = isCustomer ? 1 : 0;
            _changes = new RowChanges(id => Reload(null));
            _grid.Columns.Add(_nameColumn);
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "INN", HeaderText = "ИНН" });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "KPP", HeaderText = "КПП" });
            _grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && _marks.Contains(RowId(_grid.Rows[e.RowIndex])))
                    e.CellStyle.BackColor = Color.Khaki;
            };
            _grid.Enter += (s, e) => OnControlSelected?.Invoke(this, EventArgs.Empty);
            _grid.CurrentCellChanged += (s, e) => OnControlCurrentChanged?.Invoke(this, EventArgs.Empty);
            _tree.AfterSelect += (s, e) => ShowGroup();
            Controls.Add(_grid);
            Controls.Add(_tree);
            HandleCreated += (s, e) => Reload(null);
        }

        public event EventHandler OnControlSelected;
        public event EventHandler OnControlCurrentChanged;
        public event EventHandler OnUpdateAllButtons;

        /// <summary>
        /// Every dialog is modal, so the control is always ready for the toolbar.
        /// </summary>
        public EntityInputMode InputMode => EntityInputMode.Default;

        /// <summary>
        /// The current organisation's row; with none, the chosen group's row (null for "Все").
        /// </summary>
        public object CurrentItem => CurrentFirm ?? CurrentGroup;

        /// <summary>
        /// Organisations keep no rights of their own: each user may see, edit and delete them.
        /// </summary>
        public Func<object, bool> FuncCanEdit => item => true;
        public Func<object, bool> FuncCanSee => item => true;
        public Func<object, bool> FuncCanDelete => item => true;

        private DataRow CurrentFirm => _grid.CurrentRow == null ? null : ((DataRowView)_grid.CurrentRow.DataBoundItem).Row;

        private DataRow CurrentGroup => _tree.SelectedNode?.Tag is Guid
            ? _rows.Rows.Cast<DataRow>().First(r => Equals(r["ID"], _tree.SelectedNode.Tag)) : null;

        private static Guid RowId(DataGridViewRow row) => (Guid)((DataRowView)row.DataBoundItem).Row["ID"];

        public void ExecuteCommand(CommandType command)
        {
            switch (command)
            {
                case CommandType.AddGroup:
                    EditGroup(null);
                    break;
                case CommandType.AddItem:
                    EditItem(null, false);
                    break;
                case CommandType.Edit:
                    if (CurrentFirm != null) EditItem(CurrentFirm, false);
                    else if (CurrentGroup != null) EditGroup(CurrentGroup);
                    break;
                case CommandType.Double:
                    if (CurrentFirm != null) EditItem(CurrentFirm, true);
                    break;
                case CommandType.Delete:
                    var row = (DataRow)CurrentItem;
                    if (row == null) break;
                    _changes.Apply(Change((Guid)row["ID"], new Dictionary<string, object> { { "XDELETED", false } }, new Dictionary<string, object> { { "XDELETED", true } }));
                    break;
                case CommandType.HideShowTree:
                    _tree.Visible = !_tree.Visible;
                    break;
            }
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        public void SelectCurrentCell()
        {
            _grid.Focus();
        }

        public void CopyContent()
        {
            _copied = CurrentFirm;
        }

        public void PasteContent()
        {
            if (_copied == null) return;
            var values = ItemColumns.ToDictionary(c => "@" + c[1], c => _copied[c[1]]);
            Insert(Guid.NewGuid(), false, values);
        }

        public void ResetMarks()
        {
            _marks.Clear();
            _grid.Invalidate();
        }

        public void ChangeMarks(bool mark)
        {
            if (CurrentFirm == null) return;
            if (mark) _marks.Add((Guid)CurrentFirm["ID"]);
            else _marks.Remove((Guid)CurrentFirm["ID"]);
            _grid.Invalidate();
        }

        /// <summary>
        /// The multi-line short name mode wraps the names over several lines.
        /// </summary>
        public void SetTemplateShownData(object shownData, ShortNameMode mode)
        {
            var multiLine = mode == ShortNameMode.MultiLineShortName;
            _nameColumn.DefaultCellStyle.WrapMode = multiLine ? DataGridViewTriState.True : DataGridViewTriState.False;
            _grid.AutoSizeRowsMode = multiLine ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        /// <summary>
        /// Writes the rows of the last change back as they were before it (redo: as they became).
        /// </summary>
        public void Undo()
        {
            _changes.Undo();
        }

        public void Redo()
        {
            _changes.Redo();
        }

        private void EditGroup(DataRow group)
        {
            var vm = new VmEditGroupDialog(group != null) { Id = group == null ? Guid.NewGuid() : (Guid)group["ID"] };
            if (group != null) vm.Name = Convert.ToString(group["NAME"]);
            if (!ShowDialog(vm)) return;
            var values = new Dictionary<string, object> { { "@NAME", vm.Name } };
            if (group == null) Insert(vm.Id, true, values);
            else Update(group, values);
        }

        /// <summary>
        /// Edits the organisation (or, doubling it, a new copy; with none, a new one in the chosen
        /// group) and writes what the user confirmed.
        /// </summary>
        private void EditItem(DataRow firm, bool copy)
        {
            var vm = new VmEditItemDialog(firm != null && !copy) { Id = firm == null || copy ? Guid.NewGuid() : (Guid)firm["ID"] };
            Func<string, System.Reflection.PropertyInfo> field = name => typeof(VmEditItemDialog).GetProperty(name,
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
            if (firm != null)
                foreach (var c in ItemColumns.Where(c => firm[c[1]] != DBNull.Value))
                    field(c[0]).SetValue(vm, firm[c[1]]);
            if (!ShowDialog(vm)) return;
            var values = ItemColumns.ToDictionary(c => "@" + c[1], c => field(c[0]).GetValue(vm) ?? DBNull.Value);
            if (vm.IsEdit) Update(firm, values);
            else Insert(vm.Id, false, values);
        }

        private void Insert(Guid id, bool isGroup, Dictionary<string, object> values)
        {
            var parent = CurrentGroup;
            values["@ID"] = id;
            values["@ID_PARENT"] = parent == null ? (object)DBNull.Value : parent["ID"];
            values["@IS_GROUP"] = isGroup;
            values["@TYPE"] = _type;
            values["@XDELETED"] = false;
            Write("INSERT INTO REF_FIRM (" + string.Join(", ", values.Keys.Select(k => k.Substring(1))) + ") VALUES ("
                  + string.Join(", ", values.Keys) + ")", values);
            _changes.Done(Change(id, new Dictionary<string, object> { { "XDELETED", true } }, new Dictionary<string, object> { { "XDELETED", false } }));
            Reload(isGroup ? id : (Guid?)null);
        }

        /// <summary>
        /// Writes the values given (keyed by parameter name) to the row, as a change to undo.
        /// </summary>
        private void Update(DataRow row, Dictionary<string, object> values)
        {
            _changes.Apply(Change((Guid)row["ID"], values.Keys.ToDictionary(k => k.Substring(1), k => row[k.Substring(1)]),
                values.Keys.ToDictionary(k => k.Substring(1), k => values[k])));
        }

        private static RowChanges.Change Change(Guid id, Dictionary<string, object> before, Dictionary<string, object> after) =>
            new RowChanges.Change { Table = "REF_FIRM", Id = id, Before = before, After = after };

        private static void Write(string sql, Dictionary<string, object> values)
        {
            SQLTools.Connection.NonQuerySelect(sql, values, reader => 0);
        }

        /// <summary>
        /// Rereads the organisations and rebuilds the tree, choosing the group given (else the one
        /// chosen before, else "Все"). The grid shows an organisation's short name, or its name
        /// when it has none.
        /// </summary>
        private void Reload(Guid? groupId)
        {
            var keep = groupId ?? (CurrentGroup == null ? (Guid?)null : (Guid)CurrentGroup["ID"]);
            var names = new[] { "ID", "ID_PARENT", "IS_GROUP" }.Concat(ItemColumns.Select(c => c[1])).ToArray();
            _rows = SQLTools.Connection.SimpleSelect(
                "SELECT " + string.Join(", ", names) + " FROM REF_FIRM WHERE TYPE = @type AND XDELETED = @deleted ORDER BY NAME",
                new Dictionary<string, object> { { "@type", _type }, { "@deleted", false } },
                reader =>
                {
                    var table = new DataTable();
                    table.Load(reader);
                    return table;
                });
            foreach (DataColumn column in _rows.Columns)
                column.ColumnName = names.First(n => string.Equals(n, column.ColumnName, StringComparison.OrdinalIgnoreCase));
            _rows.Columns.Add("SHOWN_NAME", typeof(string), "IsNull(ShortName, NAME)");
            _tree.Nodes.Clear();
            var all = _tree.Nodes.Add("Все");
            AddGroups(all.Nodes, null);
            all.Expand();
            if (keep == null || !xAros_Tools.Find(_tree.Nodes, keep.Value))
                _tree.SelectedNode = all;
            ShowGroup();
        }

        private void AddGroups(TreeNodeCollection nodes, object parentId)
        {
            foreach (var group in _rows.Rows.Cast<DataRow>().Where(r => IsGroup(r) && Equals(r["ID_PARENT"], parentId ?? DBNull.Value)))
            {
                var node = nodes.Add(Convert.ToString(group["NAME"]));
                node.Tag = group["ID"];
                AddGroups(node.Nodes, group["ID"]);
            }
        }

        private static bool IsGroup(DataRow row) => row["IS_GROUP"] is bool && (bool)row["IS_GROUP"];

        /// <summary>
        /// Shows the chosen group's organisations, or all of them under "Все".
        /// </summary>
        private void ShowGroup()
        {
            var group = CurrentGroup;
            var view = new DataView(_rows) { RowFilter = "IsNull(IS_GROUP, false) = false" };
            if (group != null)
                view.RowFilter += " AND Convert(ID_PARENT, 'System.String') = '" + group["ID"] + "'";
            _grid.DataSource = view;
        }
    }
}
