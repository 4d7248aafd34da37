/*
 * The rows of an object or composite estimate (the estimate model is not in the repository), in a
 * grid: the estimates bound to it through 009's _2_ link tables and, for a composite estimate, its
 * sections (S_COMPOSITE rows under it) with the estimates bound to them. A new estimate or section
 * is added and bound, a row doubled (a copy of its estimate, bound beside it), renamed or unbound
 * (its link, or the section, marked deleted); each change can be undone and redone. The estimate's
 * total is the sum of what is bound to it. Read and written through SQLTools.Connection; the
 * screen hears of a new current row and of each change through its events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ArosLeader.SprTreeView;
using ArosLeader.SprTreeView.Dialogs.Group;
using DaNet25f.Data;
using Logger;

namespace ArosLeader.ViewModel
{
    public class EstimateRowsControl : UserControl, IObjectEstimateTables
    {
        /// <summary>
        /// A link table: the table of the estimates it binds, and its columns of the bound estimate
        /// and of the estimate (or section) it is bound to.
        /// </summary>
        protected class Link
        {
            public string Table, Rows, RowColumn, OwnerColumn;
        }

        private readonly string _table;
        private readonly Link[] _links;
        private readonly bool _hasSections;
        private readonly RowChanges _changes;
        // The estimates added here and not changed since.
        private readonly HashSet<Guid> _new = new HashSet<Guid>();

        protected readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect
        };

        /// <summary>
        /// Shows the estimate of the table given (its id; with none, a new estimate of that name is
        /// made) with the rows its links bind.
        /// </summary>
        protected EstimateRowsControl(string table, Guid? id, string newName, bool hasSections, params Link[] links)
        {
            _table = table;
            _links = links;
            _hasSections = hasSections;
            Id = id ?? Guid.NewGuid();
            _changes = new RowChanges(changed =>
            {
                Reload(changed);
                UpdateUndoRedo?.Invoke(this, EventArgs.Empty);
            });
            if (id == null)
                Write("INSERT INTO " + table + " (ID, IS_GROUP, NAME, XDELETED) VALUES (@ID, @IS_GROUP, @NAME, @XDELETED)",
                    new Dictionary<string, object> { { "@ID", Id }, { "@IS_GROUP", false }, { "@NAME", newName }, { "@XDELETED", false } });
            Grid.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "NAME", DataPropertyName = "NAME", HeaderText = "Наименование", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "COST_TOTAL", DataPropertyName = "COST_TOTAL", HeaderText = "Стоимость" });
            Grid.CurrentCellChanged += (s, e) => UpdateAllButtons?.Invoke(this, EventArgs.Empty);
            Controls.Add(Grid);
            Reload();
        }

        /// <summary>
        /// Raised when the current row changes, and when a change, undo or redo has been made.
        /// </summary>
        public event EventHandler UpdateAllButtons;

        public event EventHandler UpdateUndoRedo;

        public Guid Id { get; }

        public string EstimateName { get; private set; }

        /// <summary>
        /// The rows shown: the table and id of each row's estimate (or section), of its link, and
        /// the estimate or section it is bound to; its name and cost.
        /// </summary>
        public DataTable Rows { get; private set; }

        public DataTable KufHistory => _changes.History;

        public DataTable KufRedo => _changes.Redone;

        public bool CanUndo => _changes.CanUndo;

        public bool CanRedo => _changes.CanRedo;

        protected DataRow CurrentRow => Grid.CurrentRow == null ? null : ((DataRowView)Grid.CurrentRow.DataBoundItem).Row;

        protected static bool IsSection(DataRow row) => Equals(row["ROW_ID"], row["OWNER_ID"]);

        private static void Write(string sql, Dictionary<string, object> values)
        {
            SQLTools.Connection.NonQuerySelect(sql, values, reader => 0);
        }

        private static DataTable Select(string sql, Dictionary<string, object> values)
        {
            return SQLTools.Connection.SimpleSelect(sql, values, reader =>
            {
                var table = new DataTable();
                table.Load(reader);
                return table;
            });
        }

        /// <summary>
        /// Rereads the rows: those bound to the estimate, then each section followed by its own; the
        /// row of the link (or section) given is made current, else the one that was.
        /// </summary>
        public void Reload(Guid? select = null)
        {
            var values = new Dictionary<string, object> { { "@id", Id } };
            EstimateName = Convert.ToString(SQLTools.Connection.SimpleSelect("SELECT NAME FROM " + _table + " WHERE ID = @id", values,
                reader => reader.Read() ? reader[0] : null));
            const string live = " WHERE l.XDELETED IS NOT TRUE AND e.XDELETED IS NOT TRUE AND ";
            var parts = _links.Select((l, i) => "SELECT @rows" + i + " AS ROW_TABLE, e.ID AS ROW_ID, @link" + i + " AS LINK_TABLE, l.ID AS LINK_ID,"
                + " l." + l.OwnerColumn + " AS OWNER_ID, e.NAME, e.COST_TOTAL FROM " + l.Table + " l JOIN " + l.Rows + " e ON e.ID = l." + l.RowColumn
                + live + "(l." + l.OwnerColumn + " = @id" + (_hasSections ? " OR l." + l.OwnerColumn + " IN (SELECT ID FROM S_COMPOSITE WHERE ID_S = @id AND XDELETED IS NOT TRUE)" : "") + ")").ToList();
            // The tables' names are handed as values.
            for (int i = 0; i < _links.Length; i++)
                (values["@rows" + i], values["@link" + i]) = (_links[i].Rows, _links[i].Table);
            values["@sections"] = "S_COMPOSITE";
            if (_hasSections)
                parts.Add("SELECT @sections, e.ID, @sections, e.ID, e.ID, e.NAME, e.COST_TOTAL FROM S_COMPOSITE e JOIN S_COMPOSITE l ON l.ID = e.ID"
                    + live + "e.ID_S = @id");
            var rows = Select("SELECT * FROM (" + string.Join(" UNION ALL ", parts) + ") r"
                + " ORDER BY r.OWNER_ID <> @id, r.OWNER_ID, r.ROW_ID <> r.OWNER_ID, r.NAME", values);
            foreach (DataColumn column in rows.Columns)
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            var current = select != null && rows.Rows.Cast<DataRow>().Any(r => Equals(r["LINK_ID"], select)) ? select
                : CurrentRow == null ? null : CurrentRow["LINK_ID"];
            var currentColumn = Grid.CurrentCell == null ? 0 : Grid.CurrentCell.ColumnIndex;
            Rows = rows;
            Grid.DataSource = rows;
            foreach (DataGridViewRow row in Grid.Rows)
                if (Equals(((DataRowView)row.DataBoundItem).Row["LINK_ID"], current))
                    Grid.CurrentCell = row.Cells[currentColumn];
        }

        private void Apply(string table, Guid id, string column, object before, object after) => _changes.Apply(table, id, column, before, after);

        public void Undo() => _changes.Undo();

        public void Redo() => _changes.Redo();

        /// <summary>
        /// What a new row is bound to: the current row's section, else the estimate.
        /// </summary>
        private Guid Owner => _hasSections && CurrentRow != null ? (Guid)CurrentRow["OWNER_ID"] : Id;

        /// <summary>
        /// Binds a row of the table given (a new estimate, or a copy) to the owner given.
        /// </summary>
        private void Bind(string rows, Guid rowId, Guid owner)
        {
            var link = _links.First(l => l.Rows == rows);
            var linkId = Guid.NewGuid();
            Write("INSERT INTO " + link.Table + " (ID, XDELETED, " + link.RowColumn + ", " + link.OwnerColumn + ") VALUES (@ID, @deleted, @row, @owner)",
                new Dictionary<string, object> { { "@ID", linkId }, { "@deleted", true }, { "@row", rowId }, { "@owner", owner } });
            Apply(link.Table, linkId, "XDELETED", true, false);
        }

        /// <summary>
        /// Adds a new estimate of the table given, bound to the current section or the estimate.
        /// </summary>
        public void AddEstimate(string rows, string name)
        {
            var id = Guid.NewGuid();
            Write("INSERT INTO " + rows + " (ID, IS_GROUP, NAME, XDELETED) VALUES (@ID, @IS_GROUP, @NAME, @XDELETED)",
                new Dictionary<string, object> { { "@ID", id }, { "@IS_GROUP", false }, { "@NAME", name }, { "@XDELETED", false } });
            Bind(rows, id, Owner);
            _new.Add(id);
        }

        public void AddSection(string name)
        {
            var id = Guid.NewGuid();
            Write("INSERT INTO S_COMPOSITE (ID, ID_S, IS_GROUP, NAME, XDELETED) VALUES (@ID, @ID_S, @IS_GROUP, @NAME, @XDELETED)",
                new Dictionary<string, object> { { "@ID", id }, { "@ID_S", Id }, { "@IS_GROUP", false }, { "@NAME", name }, { "@XDELETED", true } });
            Apply("S_COMPOSITE", id, "XDELETED", true, false);
        }

        /// <summary>
        /// True when the current row's estimate was added here and not changed since.
        /// </summary>
        public bool IsNewCurrent => CurrentRow != null && _new.Contains((Guid)CurrentRow["ROW_ID"]);

        /// <summary>
        /// Binds a copy of the current row's estimate (or section, without its rows) beside it.
        /// </summary>
        public void Double()
        {
            var row = CurrentRow;
            if (row == null) return;
            string rows = (string)row["ROW_TABLE"];
            var copy = Select("SELECT * FROM " + rows + " WHERE ID = @id", new Dictionary<string, object> { { "@id", row["ROW_ID"] } });
            var id = Guid.NewGuid();
            var values = copy.Columns.Cast<DataColumn>().ToDictionary(c => "@" + c.ColumnName, c => copy.Rows[0][c]);
            values["@id"] = id;
            values["@xdeleted"] = IsSection(row);
            Write("INSERT INTO " + rows + " (" + string.Join(", ", values.Keys.Select(k => k.Substring(1))) + ") VALUES ("
                + string.Join(", ", values.Keys) + ")", values);
            if (IsSection(row))
                Apply(rows, id, "XDELETED", true, false);
            else
                Bind(rows, id, (Guid)row["OWNER_ID"]);
        }

        /// <summary>
        /// Unbinds the current row (a section is deleted with what is bound to it).
        /// </summary>
        public void Delete()
        {
            var row = CurrentRow;
            if (row == null) return;
            Apply((string)row["LINK_TABLE"], (Guid)row["LINK_ID"], "XDELETED", false, true);
        }

        /// <summary>
        /// Renames the current row's estimate or section through the name dialog.
        /// </summary>
        public void Rename()
        {
            var row = CurrentRow;
            if (row == null) return;
            var vm = new VmEditGroupDialog(true) { Id = (Guid)row["ROW_ID"], Name = Convert.ToString(row["NAME"]) };
            if (!FirmTreeControl.ShowDialog(vm) || vm.Name == Convert.ToString(row["NAME"])) return;
            _new.Remove(vm.Id);
            Apply((string)row["ROW_TABLE"], vm.Id, "NAME", row["NAME"], vm.Name);
        }

        /// <summary>
        /// Sets the totals: each section's is the sum of its estimates, the estimate's the sum of
        /// all.
        /// </summary>
        public void Recalculate()
        {
            var bound = Rows.Rows.Cast<DataRow>().Where(r => !IsSection(r)).ToList();
            Func<IEnumerable<DataRow>, double> sum = rows => rows.Sum(r => r["COST_TOTAL"] == DBNull.Value ? 0 : Convert.ToDouble(r["COST_TOTAL"]));
            foreach (var section in Rows.Rows.Cast<DataRow>().Where(IsSection).ToList())
                Write("UPDATE S_COMPOSITE SET COST_TOTAL = @sum WHERE ID = @id",
                    new Dictionary<string, object> { { "@sum", sum(bound.Where(r => Equals(r["OWNER_ID"], section["ROW_ID"]))) }, { "@id", section["ROW_ID"] } });
            Write("UPDATE " + _table + " SET COST_TOTAL = @sum WHERE ID = @id", new Dictionary<string, object> { { "@sum", sum(bound) }, { "@id", Id } });
            Reload();
        }

        /// <summary>
        /// Says through the program's message dialog that the estimate has no table for what is
        /// asked.
        /// </summary>
        protected static void Refuse(string what, string table)
        {
            new NotSupportedException("В структуре программы нет таблицы " + table + ".").ShowErrorMessage("Не удалось добавить " + what + ".");
        }
    }
}
