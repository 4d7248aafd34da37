/*
 * The composite estimate a composite estimate screen shows: its sections and the object and local
 * estimates bound to it or to them (S_COMPOSITE; S_OBJECT_2_COMPOSITE, S_PATH_2_COMPOSITE), with
 * undo and redo and cell marks. A cell is the one under the point given, else the current one; a
 * section's cost is a sum, so it is not edited, doubled, deleted or marked. Composite endings and
 * calculated lines have no table in the program's structure, and the screen has no list of
 * estimates to pick from, so those commands say so.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ArosCommon;
using Logger;

namespace ArosLeader.ViewModel
{
    public class CompositeEstimateGrid : EstimateRowsControl, IArosObjecctEstimate, PropertyChangedAction
    {
        private class Cell : IArosCell, IArosCellValue
        {
            public IDictionary<string, ArosColumnType> ClearColumns { get; } = new Dictionary<string, ArosColumnType>();
            public object Entity { get; set; }
        }

        private readonly HashSet<Tuple<Guid, string>> _marks = new HashSet<Tuple<Guid, string>>();

        /// <summary>
        /// The composite estimate given, else a new one.
        /// </summary>
        public CompositeEstimateGrid(Guid? id)
            : base("S_COMPOSITE", id, "Новый сводный сметный расчет", true,
                new Link { Table = "S_OBJECT_2_COMPOSITE", Rows = "S_OBJECT", RowColumn = "ID_OBJECT", OwnerColumn = "ID_COMPOSITE" },
                new Link { Table = "S_PATH_2_COMPOSITE", Rows = "S_PATH", RowColumn = "ID_S", OwnerColumn = "ID_COMPOSITE" })
        {
            Grid.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && _marks.Contains(Mark(Grid[e.ColumnIndex, e.RowIndex])))
                    e.CellStyle.BackColor = Color.Khaki;
            };
        }

        private Tuple<Guid, string> Mark(DataGridViewCell cell) =>
            Tuple.Create((Guid)((DataRowView)cell.OwningRow.DataBoundItem).Row["LINK_ID"], cell.OwningColumn.Name);

        /// <summary>
        /// Makes the cell under the point (in the grid's coordinates) current, and gives it.
        /// </summary>
        private DataGridViewCell At(System.Windows.Point point)
        {
            var hit = Grid.HitTest((int)point.X, (int)point.Y);
            if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                Grid.CurrentCell = Grid[hit.ColumnIndex, hit.RowIndex];
            return Grid.CurrentCell;
        }

        private Cell CellAt(System.Windows.Point point)
        {
            var cell = At(point);
            if (cell == null) return null;
            var row = CurrentRow;
            if (IsSection(row) && cell.OwningColumn.Name == "COST_TOTAL")
                return new Cell { Entity = new DAval() };
            var result = new Cell { Entity = row };
            result.ClearColumns.Add(cell.OwningColumn.Name, cell.OwningColumn.Name == "COST_TOTAL" ? ArosColumnType.Price : ArosColumnType.Customer);
            return result;
        }

        public bool EstimateListUp { get; set; }

        /// <summary>
        /// The screen shows no list of estimates beside the grid.
        /// </summary>
        public bool? EstimateListVisible => false;

        public bool RedoVisible => CanRedo;

        public bool UndoVisible => CanUndo;

        public bool? AddFinisVisibility => false;

        public bool? AddCalcLineVisibility => false;

        public string PathForExport => Path.Combine(Path.GetTempPath(), EstimateName + ".xls");

        public IArosCell GetCellByPoint(System.Windows.Point point) => CellAt(point);

        public IArosCellValue GetCellValueByPoint(System.Windows.Point point) => CellAt(point);

        /// <summary>
        /// Unbinds the row under the point; true when there was one.
        /// </summary>
        public bool ModalShowDelete(System.Windows.Point point)
        {
            if (At(point) == null) return false;
            Delete();
            return true;
        }

        public void ExecuteMarkCellCommand()
        {
            if (Grid.CurrentCell == null) return;
            var mark = Mark(Grid.CurrentCell);
            if (!_marks.Remove(mark)) _marks.Add(mark);
            Grid.Invalidate();
        }

        public void ExecuteUnMarkAllCommand()
        {
            _marks.Clear();
            Grid.Invalidate();
        }

        public void ExecuteAddEstimateObjectCommand() => AddEstimate("S_OBJECT", "Новая объектная смета");

        public void ExecuteAddEstimateLocalCommand() => Unpicked();

        public void ExecuteAddActCommand() => Unpicked();

        private static void Unpicked()
        {
            new NotSupportedException("Списка смет для выбора в программе нет.").ShowErrorMessage("Не удалось добавить смету.");
        }

        public void ExecuteAddNewEstimateCommand() => AddEstimate("S_PATH", "Новая смета");

        public void ExecuteAddSectionCommand() => AddSection("Новый раздел");

        public void ExecuteAddReturnSumCommand() => Refuse("завершение", "завершений сводного сметного расчета");

        public void ExecuteAddCalcLineCommand() => Refuse("коэффициент", "расчетных строк сводного сметного расчета");

        public void ExecuteRedoCommand() => Redo();

        public void ExecuteUndoCommand() => Undo();

        /// <summary>
        /// Wraps the rows' text as the program's setting says.
        /// </summary>
        public void ExecuteWordWrapCommand(IWaitDialog dialog)
        {
            Grid.DefaultCellStyle.WrapMode = MyConfig.Default.RowWrapColumn ? DataGridViewTriState.True : DataGridViewTriState.False;
            Grid.AutoSizeRowsMode = MyConfig.Default.RowWrapColumn ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        public void ExecuteDoubleCommand(System.Windows.Point point)
        {
            if (At(point) != null) Double();
        }

        public void ExecuteEditCommand(System.Windows.Point point)
        {
            if (At(point) != null) Rename();
        }
    }
}
