/*
 * The composite estimate a composite estimate screen shows (the estimate's model is not in the
 * repository): its rows, undo history and cell marks, what it shows, and the actions the screen
 * hands to it. Cells are found by their point in the grid.
 */
using System.Windows;
using ArosCommon;

namespace ArosLeader.ViewModel
{
    public interface IArosObjecctEstimate
    {
        bool EstimateListUp { get; set; }
        bool? EstimateListVisible { get; }
        bool RedoVisible { get; }
        bool UndoVisible { get; }
        bool? AddFinisVisibility { get; }
        bool? AddCalcLineVisibility { get; }

        IArosCell GetCellByPoint(Point point);
        IArosCellValue GetCellValueByPoint(Point point);
        bool ModalShowDelete(Point point);

        void ExecuteMarkCellCommand();
        void ExecuteUnMarkAllCommand();
        void ExecuteAddEstimateObjectCommand();
        void ExecuteAddEstimateLocalCommand();
        void ExecuteAddActCommand();
        void ExecuteAddNewEstimateCommand();
        void ExecuteAddSectionCommand();
        void ExecuteAddReturnSumCommand();
        void ExecuteAddCalcLineCommand();
        void ExecuteRedoCommand();
        void ExecuteUndoCommand();
        void ExecuteWordWrapCommand(IWaitDialog dialog);
        void ExecuteDoubleCommand(Point point);
        void ExecuteEditCommand(Point point);
    }
}
