/*
 * The entity control of the takedown (dismantling) coefficients screen: the REF_KOEFF rows of the
 * takedown kind that are not deleted, as a tree of groups beside the reference list control
 * (SprView2Control over REF_KOEFF) of the chosen group's coefficients ("Все" shows them all). A
 * group or coefficient is added or renamed through the name dialog (an empty name is refused),
 * doubled, deleted (marked deleted), copied and pasted into the chosen group; each change can be
 * undone and redone. The list's own toolbar does the same. Marks are kept by id in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.LeaderSettings;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.ViewModel;
using DaNet25f.Data;
using Logger;
using ZalviRix;
using CommandType = ArosLeader.ViewModel.CommandType;

namespace ArosLeader.SprTreeView
{
    internal class TakedownTreeControl : UserControl, IEntityControl
    {
        /// <summary>
        /// REF_KOEFF.TYPE of a takedown coefficient: made up, the repository names no value.
        /// </summary>
        internal const int TakedownType = 2;

        private static Guid? _copied;

        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        private readonly RowChanges _changes;
        private DataTable _rows = new DataTable();

        public TakedownTreeControl(ICaltabexDragable dragBuffer)
        {
            List = new SprView2Control(dragBuffer, "REF_KOEFF") { Dock = DockStyle.Fill };
            List.col01.HeaderText = "Наименование";
            List.Append += (s, e) => ExecuteCommand(CommandType.AddItem);
            List.Edit += (s, e) => ExecuteCommand(CommandType.Edit);
            List.Duble += (s, e) => ExecuteCommand(CommandType.Double);
            List.Undo += (s, e) => Undo();
            List.Redo += (s, e) => Redo();
            List.Refres += (s, e) => Reload(null);
            List.Enter += (s, e) => OnControlSelected?.Invoke(this, EventArgs.Empty);
            List.sprViewGridView.CurrentCellChanged += (s, e) => OnControlCurrentChanged?.Invoke(this, EventArgs.Empty);
            _changes = new RowChanges(id => Reload(id));
            _tree.AfterSelect += (s, e) => ShowGroup();
            Controls.Add(List);
            Controls.Add(_tree);
            HandleCreated += (s, e) => Reload(null);
        }

        internal SprView2Control List { get; }

        public event EventHandler OnControlSelected;
        public event EventHandler OnControlCurrentChanged;
        public event EventHandler OnUpdateAllButtons;

        /// <summary>
        /// Every dialog is modal, so the control is always ready for the toolbar.
        /// </summary>
        public EntityInputMode InputMode => EntityInputMode.Default;

        /// <summary>
        /// The current coefficient's row; with none, the chosen group's row (null for "Все").
        /// </summary>
        public object CurrentItem => CurrentCoefficient ?? CurrentGroup;

        public Func<object, bool> FuncCanEdit => item => true;
        public Func<object, bool> FuncCanSee => item => true;
        public Func<object, bool> FuncCanDelete => item => true;

        private DataRow Row(object id) => _rows.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r["ID"], id));

        private DataRow CurrentCoefficient => List.SelectedId == Guid.Empty ? null : Row(List.SelectedId);

        private DataRow CurrentGroup => _tree.SelectedNode?.Tag is Guid ? Row(_tree.SelectedNode.Tag) : null;

        public void ExecuteCommand(CommandType command)
        {
            switch (command)
            {
                case CommandType.AddGroup:
                    Add(true, null);
                    break;
                case CommandType.AddItem:
                    Add(false, null);
                    break;
                case CommandType.Edit:
                    var row = CurrentCoefficient ?? CurrentGroup;
                    string name = row == null ? null : AskName(row);
                    if (name != null) _changes.Apply("REF_KOEFF", (Guid)row["ID"], "NAME", row["NAME"], name);
                    break;
                case CommandType.Double:
                    if (CurrentCoefficient != null) Add(false, (Guid)CurrentCoefficient["ID"]);
                    break;
                case CommandType.Delete:
                    row = (DataRow)CurrentItem;
                    if (row != null) _changes.Apply("REF_KOEFF", (Guid)row["ID"], "XDELETED", false, true);
                    break;
                case CommandType.HideShowTree:
                    _tree.Visible = !_tree.Visible;
                    break;
            }
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The name the user gave the row (a new one when null) in the name dialog; null when the
        /// dialog was cancelled or the name left empty, which is refused.
        /// </summary>
        private static string AskName(DataRow row)
        {
            var vm = new VmEditGroupDialog(row != null) { Name = row == null ? null : Convert.ToString(row["NAME"]) };
            if (!FirmTreeControl.ShowDialog(vm)) return null;
            if (string.IsNullOrWhiteSpace(vm.Name))
            {
                new ArgumentException("Наименование не может быть пустым.").ShowErrorMessage("Не удалось сохранить коэффициент демонтажа.");
                return null;
            }
            return vm.Name.Trim();
        }

        /// <summary>
        /// Adds a group or a coefficient named in the dialog, or a copy of the coefficient given, in
        /// the chosen group.
        /// </summary>
        private void Add(bool isGroup, Guid? copyOf)
        {
            var values = new Dictionary<string, object>();
            if (copyOf != null)
            {
                var copy = SQLTools.Connection.SimpleSelect("SELECT * FROM REF_KOEFF WHERE ID = @id", new Dictionary<string, object> { { "@id", copyOf } },
                    reader =>
                    {
                        var table = new DataTable();
                        table.Load(reader);
                        return table;
                    });
                if (copy.Rows.Count == 0) return;
                foreach (DataColumn column in copy.Columns)
                    values["@" + column.ColumnName.ToUpperInvariant()] = copy.Rows[0][column];
            }
            else
            {
                string name = AskName(null);
                if (name == null) return;
                values["@NAME"] = name;
            }
            var group = CurrentGroup;
            var id = Guid.NewGuid();
            values["@ID"] = id;
            values["@ID_PARENT"] = group == null ? (object)DBNull.Value : group["ID"];
            values["@IS_GROUP"] = isGroup;
            values["@TYPE"] = TakedownType;
            values["@XDELETED"] = true;
            SQLTools.Connection.NonQuerySelect("INSERT INTO REF_KOEFF (" + string.Join(", ", values.Keys.Select(k => k.Substring(1))) + ") VALUES ("
                + string.Join(", ", values.Keys) + ")", values, reader => 0);
            _changes.Apply("REF_KOEFF", id, "XDELETED", true, false);
        }

        public void SelectCurrentCell()
        {
            List.sprViewGridView.Focus();
        }

        public void CopyContent()
        {
            if (CurrentCoefficient != null) _copied = (Guid)CurrentCoefficient["ID"];
        }

        public void PasteContent()
        {
            if (_copied != null) Add(false, _copied);
        }

        public void ResetMarks()
        {
            List.ListMark.Clear();
        }

        public void ChangeMarks(bool mark)
        {
            if (CurrentCoefficient == null) return;
            List.ListMark.Remove(List.SelectedId);
            if (mark) List.ListMark.Add(List.SelectedId);
        }

        /// <summary>
        /// The list shows the short names (the name when there is none), wrapped over several lines
        /// in the multi-line mode.
        /// </summary>
        public void SetTemplateShownData(object shownData, ShortNameMode mode)
        {
            var multiLine = mode == ShortNameMode.MultiLineShortName;
            List.col01.DefaultCellStyle.WrapMode = multiLine ? DataGridViewTriState.True : DataGridViewTriState.False;
            List.sprViewGridView.AutoSizeRowsMode = multiLine ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        public void Undo()
        {
            _changes.Undo();
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        public void Redo()
        {
            _changes.Redo();
            OnUpdateAllButtons?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rereads the coefficients and rebuilds the tree, choosing the group changed (else the one
        /// chosen before, else "Все"), and the coefficient changed in the list.
        /// </summary>
        private void Reload(Guid? changed)
        {
            var keep = CurrentGroup == null ? (Guid?)null : (Guid)CurrentGroup["ID"];
            _rows = SQLTools.Connection.SimpleSelect(
                "SELECT ID, ID_PARENT, IS_GROUP, NAME, SHORTNAME FROM REF_KOEFF WHERE TYPE = @type AND XDELETED = @deleted ORDER BY NAME",
                new Dictionary<string, object> { { "@type", TakedownType }, { "@deleted", false } },
                reader =>
                {
                    var table = new DataTable();
                    table.Load(reader);
                    return table;
                });
            foreach (DataColumn column in _rows.Columns)
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            if (changed != null && true.Equals(Row(changed)?["IS_GROUP"]))
                keep = changed;
            _tree.Nodes.Clear();
            var all = _tree.Nodes.Add("Все");
            Groups(all.Nodes, DBNull.Value);
            all.ExpandAll();
            if (keep == null || !xAros_Tools.Find(_tree.Nodes, keep.Value))
                _tree.SelectedNode = all;
            ShowGroup();
            foreach (DataGridViewRow row in List.sprViewGridView.Rows)
                if (Equals(row.Cells[0].Value, changed))
                    List.sprViewGridView.CurrentCell = row.Cells[1];
        }

        private void Groups(TreeNodeCollection nodes, object parent)
        {
            foreach (var group in _rows.Rows.Cast<DataRow>().Where(r => true.Equals(r["IS_GROUP"]) && Equals(r["ID_PARENT"], parent)))
                Groups(nodes[nodes.Add(new TreeNode(Convert.ToString(group["NAME"])) { Tag = group["ID"] })].Nodes, group["ID"]);
        }

        /// <summary>
        /// Lists the chosen group's coefficients, or all of them under "Все".
        /// </summary>
        private void ShowGroup()
        {
            var group = CurrentGroup;
            List.Fill(_rows.Rows.Cast<DataRow>()
                .Where(r => !true.Equals(r["IS_GROUP"]) && (group == null || Equals(r["ID_PARENT"], group["ID"])))
                .Select(r => new KeyValuePair<Guid, string[]>((Guid)r["ID"], new[] { Convert.ToString(r["SHORTNAME"] == DBNull.Value ? r["NAME"] : r["SHORTNAME"]) })));
        }
    }
}
