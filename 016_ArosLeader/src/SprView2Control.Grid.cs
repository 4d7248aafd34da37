/*
 * The rest of SprView2Control: its grid (a hidden ID column and five text columns) under a top
 * panel with the toolbar whose buttons raise the control's events (append, edit, duplicate,
 * refresh, undo, redo, exit; a read-only list raises no change), the rows it is given, the click
 * (which also marks the row when the list is a marker), the drag of the selected rows into the
 * drag buffer, and what the undo/redo manager asks of the control (whether it has been disposed,
 * and whether it sits in an MDI child window).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalviRix;

namespace ArosLeader
{
    internal partial class SprView2Control
    {
        // Set once a press has filled the drag buffer: the drag array is made once a press.
        private bool dragged;

        public bool IsControlDisposed
        {
            get { return IsDisposed; }
        }

        public bool IsControlMDIChild
        {
            get { return ParentForm != null && ParentForm.IsMdiChild; }
        }

        /// <summary>
        /// The id of the current row; Guid.Empty when there is none.
        /// </summary>
        public Guid SelectedId
        {
            get { return sprViewGridView.CurrentRow == null ? Guid.Empty : (Guid)sprViewGridView.CurrentRow.Cells[0].Value; }
        }

        /// <summary>
        /// Shows the rows (each an id and a text for each of the grid's other columns), keeping the current row's id when it
        /// is still there.
        /// </summary>
        public void Fill(IEnumerable<KeyValuePair<Guid, string[]>> rows)
        {
            var current = SelectedId;
            sprViewGridView.Rows.Clear();
            foreach (var row in rows)
            {
                var index = sprViewGridView.Rows.Add(new object[] { row.Key }.Concat(row.Value.Take(sprViewGridView.ColumnCount - 1)).ToArray());
                if (row.Key == current)
                    sprViewGridView.CurrentCell = sprViewGridView.Rows[index].Cells[1];
            }
        }

        private void InitializeComponent()
        {
            colID = new DataGridViewTextBoxColumn { Name = "colID", Visible = false, ValueType = typeof(Guid) };
            col01 = new DataGridViewTextBoxColumn { Name = "col01", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            col02 = new DataGridViewTextBoxColumn { Name = "col02", Visible = false };
            col03 = new DataGridViewTextBoxColumn { Name = "col03", Visible = false };
            col04 = new DataGridViewTextBoxColumn { Name = "col04", Visible = false };
            col05 = new DataGridViewTextBoxColumn { Name = "col05", Visible = false };
            sprViewGridView = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            sprViewGridView.Columns.AddRange(colID, col01, col02, col03, col04, col05);
            sprViewGridView.CellClick += GridOnCellClick;
            sprViewGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Raise(Edit, true); };
            sprViewGridView.CurrentCellChanged += GridOnCurrentCellChanged;
            sprViewGridView.MouseDown += (s, e) => { mouseX = e.X; mouseY = e.Y; dragged = false; };
            sprViewGridView.MouseMove += GridOnMouseMove;

            toolStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip.Items.Add("Добавить", null, (s, e) => Raise(Append, true));
            toolStrip.Items.Add("Изменить", null, (s, e) => Raise(Edit, true));
            toolStrip.Items.Add("Дублировать", null, (s, e) => Raise(Duble, true));
            toolStrip.Items.Add("Обновить", null, (s, e) => Raise(Refres, false));
            toolStrip.Items.Add("Отменить", null, (s, e) => Raise(Undo, true));
            toolStrip.Items.Add("Повторить", null, (s, e) => Raise(Redo, true));
            toolStrip.Items.Add("Закрыть", null, (s, e) => Raise(Exit, false));
            panelTop.Controls.Add(toolStrip);

            Controls.Add(sprViewGridView);
            Controls.Add(panelTop);
            SetUpTable();
        }

        /// <summary>
        /// Raises one of the list's events; a change is not raised on a read-only list.
        /// </summary>
        private void Raise(Delegate handler, bool isChange)
        {
            if (isChange && isReadOnly) return;
            handler?.DynamicInvoke(this, EventArgs.Empty);
        }

        private void GridOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (isMarker)
            {
                var id = (Guid)sprViewGridView.Rows[e.RowIndex].Cells[0].Value;
                if (!ListMark.Remove(id)) ListMark.Add(id);
            }
            OnClickExecuted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Remembers the id of the row the user leaves.
        /// </summary>
        private void GridOnCurrentCellChanged(object sender, EventArgs e)
        {
            var row = sprViewGridView.CurrentCell == null ? -1 : sprViewGridView.CurrentCell.RowIndex;
            if (row == OldRowIndex) return;
            if (OldRowIndex >= 0 && OldRowIndex < sprViewGridView.Rows.Count)
                idPrev = (Guid)sprViewGridView.Rows[OldRowIndex].Cells[0].Value;
            OldRowIndex = row;
        }

        /// <summary>
        /// Dragging with the left button puts the selected rows into the drag buffer in their order on
        /// screen, once a press (the sections screen inserts them when the drag array is made).
        /// </summary>
        private void GridOnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || DragBuffer == null || dragged || sprViewGridView.SelectedRows.Count == 0) return;
            if (Math.Abs(e.X - mouseX) < SystemInformation.DragSize.Width && Math.Abs(e.Y - mouseY) < SystemInformation.DragSize.Height) return;
            dragged = true;
            DragBuffer.ClearDragArray();
            foreach (DataGridViewRow row in sprViewGridView.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index))
                DragBuffer.AddToDragArray(new ArosDragObject((Guid)row.Cells[0].Value));
            DragArrayCreated?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disposing?.Invoke(this, EventArgs.Empty);
            base.Dispose(disposing);
        }
    }
}
