/*
 * What 048's tree browsers show: the folders of a tree table of the program's database (009
 * MainTurbo: S_PATH the local estimates, S_COMPOSITE the composite ones; ID, ID_S the folder,
 * IS_GROUP, NAME, S_DATE, COST_TOTAL, XDELETED, and in S_PATH TYPE, the FileSystemItems of the row)
 * as a tree beside a grid of the shown folder's rows, its path above the grid and the current row's
 * words below it. It reads through the connection it is given, else through the program's own
 * (DGSqlPClientStatic.ConnectionString).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DGSqlPClientStatic = DaNet25f.Data.DGSqlPClientStatic;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using SettingsInterfaces;
using ZalviRix.TableTemplate;
using static ZalviRix.Enums;

namespace BriveTix
{
    internal class TreeFormBrowser
    {
        private readonly Control _owner;
        private readonly string _rootName;
        private DataTable _rows = new DataTable();
        private bool _filling;

        internal TreeFormBrowser(Control owner, string table, bool hasType, string rootName)
        {
            _owner = owner;
            Table = table;
            HasType = hasType;
            _rootName = rootName;
        }

        internal string Table { get; }
        internal bool HasType { get; }
        internal IConnectionCover Connection { get; set; }
        internal Guid Folder { get; private set; }
        internal SplitContainer Split { get; private set; }
        internal TreeView Tree { get; private set; }
        internal DataGridView Grid { get; private set; }
        internal Label Info { get; private set; }
        internal Label Words { get; private set; }

        /// <summary>The grid's current row changed: the form, the row's id, kind and grid row.</summary>
        internal event EventHandler<Table_Row_EventArgs> RowChanged;

        /// <summary>The row was entered (double click or Enter).</summary>
        internal event EventHandler Entered;

        internal void BuildForm(ICommonTreeFormOptionContainer options)
        {
            Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            Grid.Columns.Add("ID", "ID");
            Grid.Columns.Add("TYPE", "TYPE");
            Grid.Columns.Add("NAME", "Наименование");
            Grid.Columns.Add("S_DATE", "Дата");
            Grid.Columns.Add("COST_TOTAL", "Стоимость");
            Grid.Columns["ID"].Visible = Grid.Columns["TYPE"].Visible = false;
            Split = new SplitContainer { Dock = DockStyle.Fill };
            Split.Panel1.Controls.Add(Tree);
            Split.Panel2.Controls.Add(Grid);
            Split.Panel1Collapsed = options != null && !options.IsTreeVisible.Value;
            _owner.Controls.Add(Split);

            Tree.AfterSelect += (s, e) => { if (e.Action != TreeViewAction.Unknown) ShowFolder((Guid)e.Node.Tag); };
            Grid.CurrentCellChanged += (s, e) => OnRowChanged();
            Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Entered?.Invoke(this, EventArgs.Empty); };
            Grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.Handled = true;
                Entered?.Invoke(this, EventArgs.Empty);
            };
        }

        internal void MakeInfoPanel()
        {
            Info = new Label { Dock = DockStyle.Top, AutoEllipsis = true, Text = Path() };
            Split.Panel2.Controls.Add(Info);
        }

        internal void BuildSubForm()
        {
            Words = new Label { Dock = DockStyle.Bottom, AutoEllipsis = true };
            Split.Panel2.Controls.Add(Words);
            OnRowChanged();
        }

        /// <summary>The current row's name, date and cost below the grid.</summary>
        internal void BottomWords(Table_Row_EventArgs e)
        {
            if (Words == null) return;
            DataRow row = Find(e.ID);
            Words.Text = row == null ? "" : string.Join("   ", new[] { row["NAME"], row["S_DATE"], row["COST_TOTAL"] }.Where(v => v != DBNull.Value && v.ToString() != ""));
        }

        private T Run<T>(Func<IConnectionCover, T> work)
        {
            if (Connection != null)
                return work(Connection);
            using (var connection = ConnectionCover.Open(DatabaseType.PostgreSql, DGSqlPClientStatic.ConnectionString))
                return work(connection);
        }

        /// <summary>Reads the table again and shows the folder shown (the root at first).</summary>
        internal void Reload()
        {
            _rows = Run(c => c.Query("SELECT ID, ID_S, IS_GROUP, NAME, S_DATE, COST_TOTAL" + (HasType ? ", TYPE" : "")
                + " FROM " + Table + " WHERE XDELETED IS NOT TRUE ORDER BY NAME"));
            Tree.Nodes.Clear();
            var root = Tree.Nodes.Add(_rootName);
            root.Tag = Guid.Empty;
            AddFolders(root.Nodes, Guid.Empty);
            ShowFolder(Find(Folder) == null ? Guid.Empty : Folder);
        }

        private void AddFolders(TreeNodeCollection nodes, Guid parent)
        {
            foreach (DataRow row in Children(parent).Where(r => Group(r)))
            {
                var node = nodes.Add(row["NAME"].ToString());
                node.Tag = (Guid)row["ID"];
                AddFolders(node.Nodes, (Guid)row["ID"]);
            }
        }

        private static bool Group(DataRow row) => row["IS_GROUP"] as bool? == true;

        private static Guid Parent(DataRow row) => row["ID_S"] as Guid? ?? Guid.Empty;

        internal IEnumerable<DataRow> Children(Guid parent) => _rows.Rows.Cast<DataRow>().Where(r => Parent(r) == parent);

        internal DataRow Find(Guid id) => _rows.Rows.Cast<DataRow>().FirstOrDefault(r => (Guid)r["ID"] == id);

        private FileSystemItems Kind(DataRow row) =>
            Group(row) ? FileSystemItems.Group
            : HasType && row["TYPE"] as int? == (int)FileSystemItems.TurboEstimate ? FileSystemItems.TurboEstimate : FileSystemItems.Smeta;

        /// <summary>Shows the folder's rows: the row back up (outside the root), its folders, then its estimates.</summary>
        internal void ShowFolder(Guid folder)
        {
            Folder = folder;
            _filling = true;
            Grid.Rows.Clear();
            if (folder != Guid.Empty)
                Grid.Rows.Add(Parent(Find(folder)), (int)FileSystemItems.Back, "..", "", "");
            foreach (DataRow row in Children(folder).OrderBy(r => !Group(r)))
                Grid.Rows.Add(row["ID"], (int)Kind(row), row["NAME"], row["S_DATE"], row["COST_TOTAL"]);
            _filling = false;
            if (Info != null) Info.Text = Path();
            TreeNode node = Tree.Nodes.Find(folder);
            if (node != null) Tree.SelectedNode = node;
            OnRowChanged();
        }

        /// <summary>The names of the folder shown and the folders above it.</summary>
        private string Path()
        {
            var names = new List<string>();
            for (DataRow row = Find(Folder); row != null; row = Find(Parent(row)))
                names.Insert(0, row["NAME"].ToString());
            names.Insert(0, _rootName);
            return string.Join(" \\ ", names);
        }

        /// <summary>The current row's id and kind (Back and the root when there is none).</summary>
        internal Guid CurrentId => Grid.CurrentRow == null ? Guid.Empty : (Guid)Grid.CurrentRow.Cells["ID"].Value;

        internal FileSystemItems CurrentKind => Grid.CurrentRow == null ? FileSystemItems.Back : (FileSystemItems)(int)Grid.CurrentRow.Cells["TYPE"].Value;

        private void OnRowChanged()
        {
            if (_filling) return;
            RowChanged?.Invoke(_owner, new Table_Row_EventArgs(_owner.FindForm(), CurrentId, CurrentKind, Grid.CurrentRow));
        }

        /// <summary>Makes current the grid row of that id; false when the folder shown has none.</summary>
        internal bool Select(Guid id)
        {
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (Guid)r.Cells["ID"].Value == id && (int)r.Cells["TYPE"].Value != (int)FileSystemItems.Back);
            if (row == null) return false;
            Grid.CurrentCell = row.Cells["NAME"];
            return true;
        }

        /// <summary>Enters the current row: the row back up or a folder is shown, an estimate is handed to open.</summary>
        internal void Enter(Action<Guid, bool, string> open)
        {
            switch (CurrentKind)
            {
                case FileSystemItems.Back:
                case FileSystemItems.Group:
                    ShowFolder(CurrentId);
                    break;
                default:
                    open(CurrentId, CurrentKind == FileSystemItems.TurboEstimate, Find(CurrentId)["NAME"].ToString());
                    break;
            }
        }

        /// <summary>Marks the current folder or estimate deleted (XDELETED) and reads the table again.</summary>
        internal void Delete()
        {
            if (CurrentKind == FileSystemItems.Back) return;
            Guid id = CurrentId;
            Run(c => { c.NonQuery("UPDATE " + Table + " SET XDELETED = TRUE WHERE ID = @id", new Dictionary<string, object> { { "id", id } }); return 0; });
            Reload();
        }

        /// <summary>Adds a folder (an estimate, not isGroup) named name into the folder shown (id null), or renames the row id; that row stays current.</summary>
        internal void SaveFolder(Guid? id, string name, bool isGroup = true)
        {
            if (id == null)
            {
                id = Guid.NewGuid();
                Run(c => { c.NonQuery("INSERT INTO " + Table + " (ID, ID_S, IS_GROUP, NAME, XDELETED) VALUES (@id, @parent, @group, @name, FALSE)",
                    new Dictionary<string, object> { { "id", id.Value }, { "parent", Folder == Guid.Empty ? (object)null : Folder }, { "group", isGroup }, { "name", name } }); return 0; });
            }
            else
                Run(c => { c.NonQuery("UPDATE " + Table + " SET NAME = @name WHERE ID = @id", new Dictionary<string, object> { { "id", id.Value }, { "name", name } }); return 0; });
            Reload();
            Select(id.Value);
        }

        internal IDbConnection DbConnection => (Connection as ConnectionCover)?.Connection;
    }

    internal static class TreeNodeSearch
    {
        /// <summary>The node whose Tag is the id, at any depth.</summary>
        internal static TreeNode Find(this TreeNodeCollection nodes, Guid id)
        {
            foreach (TreeNode node in nodes)
            {
                if ((Guid)node.Tag == id) return node;
                TreeNode found = node.Nodes.Find(id);
                if (found != null) return found;
            }
            return null;
        }
    }
}
