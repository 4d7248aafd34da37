/*
 * The grid helper of the object estimate screen (not in the repository): it holds the rows, the
 * undo and redo history and the Excel export, and does the row actions the screen hands to it.
 */
using System;
using System.Data;

namespace ArosLeader.ViewModel
{
    public interface IObjectEstimateGrid : IDisposable
    {
        DataTable GetDataTable(Func<IObjectEstimateTables, DataTable> table);
        bool CanUndo();
        bool CanRedo();
        void Undo();
        void Redo();
        void ExportExcel(string path, string fileName);
        void MoveToCurrentColumn(Type column);
        void DeleteCurrentObjectEstimate();
        void DoubleCurrentObjectEstimate();
        void InsertEmptyFix();
        void InsertEmptyCoeff();
        void InsertEmptyLsr();
        bool IsNewCurrentLsr();
        void InsertCopyLsr();
        void InsertNewRazdel();
        void RecalculateByDialog();
    }
}
