/*
 * The grid helper of the object estimate screen: the local estimates bound to the object estimate
 * (S_OBJECT, through S_PATH_2_OBJECT), with their undo and redo. An object estimate's sections,
 * coefficients and endings have no table in the program's structure, and Excel is not here, so
 * those commands say so.
 */
using System;
using System.Data;
using Logger;

namespace ArosLeader.ViewModel
{
    public class ObjectEstimateGrid : EstimateRowsControl, IObjectEstimateGrid
    {
        /// <summary>
        /// The object estimate given, else a new one.
        /// </summary>
        public ObjectEstimateGrid(Guid? id)
            : base("S_OBJECT", id, "Новая объектная смета", false,
                new Link { Table = "S_PATH_2_OBJECT", Rows = "S_PATH", RowColumn = "ID_S", OwnerColumn = "ID_OBJECT" })
        {
        }

        public DataTable GetDataTable(Func<IObjectEstimateTables, DataTable> table) => table(this);

        bool IObjectEstimateGrid.CanUndo() => CanUndo;

        bool IObjectEstimateGrid.CanRedo() => CanRedo;

        public void ExportExcel(string path, string fileName)
        {
            new NotSupportedException("Excel не подключён.").ShowErrorMessage("Не удалось экспортировать смету «" + fileName + "».");
        }

        /// <summary>
        /// No column is bound to a type: the grid keeps its cell and takes the focus.
        /// </summary>
        public void MoveToCurrentColumn(Type column) => Grid.Focus();

        public void DeleteCurrentObjectEstimate() => Delete();

        public void DoubleCurrentObjectEstimate() => Double();

        public void InsertEmptyFix() => Refuse("начисление", "начислений объектной сметы");

        public void InsertEmptyCoeff() => Refuse("коэффициент", "коэффициентов объектной сметы");

        public void InsertEmptyLsr() => AddEstimate("S_PATH", "Новая смета");

        public bool IsNewCurrentLsr() => IsNewCurrent;

        /// <summary>
        /// A copy of the current local estimate, else a new one.
        /// </summary>
        public void InsertCopyLsr()
        {
            if (CurrentRow == null) InsertEmptyLsr();
            else Double();
        }

        public void InsertNewRazdel() => Refuse("раздел", "разделов объектной сметы");

        public void RecalculateByDialog() => Recalculate();
    }
}
