/*
 * The grid control of a screen whose view hosts none (the grid controls are not in the repository):
 * it shows no column and no row, allows and enables no action, and raises no event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BriveTix;

namespace ArosLeader.ViewModel
{
    public class EmptyViewControl : IArosViewControl, IGridViewContainer
    {
        public event EventHandler ClickEvent { add { } remove { } }
        public event EventHandler<ControlOpenEventArgs> OpenEvent { add { } remove { } }
        public event EventHandler UpdateAllButtonsEvent { add { } remove { } }

        public IGridViewContainer GridView
        {
            get { return this; }
        }

        System.Windows.Controls.GridView IGridViewContainer.GridView { get; } = new System.Windows.Controls.GridView();

        public int GetCurrentCompositeEstimateCode
        {
            get { return 0; }
        }

        public ISelectedGridObject GetSelectedObject() { return null; }
        public IList<DataRow> GetUnDeletedRows() { return new DataRow[0]; }
        public bool HasChildren() { return false; }
        public bool Focus() { return false; }
        public void SelectCurrentCell() { }

        public bool IsAllowExecuteHideShowCommand() { return false; }
        public bool IsAllowExportToCommand() { return false; }
        public bool IsAllowPrintCommand() { return false; }
        public bool IsAllowExecuteRefresh() { return false; }
        public bool IsAllowExecuteRedo() { return false; }
        public bool IsAllowExecuteUndo() { return false; }
        public bool IsAllowExecuteFind() { return false; }
        public bool IsAllowExecuteDouble() { return false; }
        public bool IsAllowExecuteDelete() { return false; }
        public bool IsAllowExecuteEdit() { return false; }
        public bool IsAllowExecuteAddItem() { return false; }
        public bool IsAllowExecuteAddGroup() { return false; }
        public bool IsAllowExecuteSelect() { return false; }
        public bool IsAllowExecuteOpenReadOnly() { return false; }
        public bool IsEnableDoubleCommand() { return false; }
        public bool IsEnableRedoCommand() { return false; }
        public bool IsEnableUndoCommand() { return false; }
        public bool IsEnableDeleteCommand() { return false; }
        public bool IsEnableEditCommand(bool withChildren) { return false; }

        public void ExecuteHideShowCommand() { }
        public void ExecutePrintCommand() { }
        public void ExecuteWordWrapCommand(bool wrap) { }
        public void ExecuteRefreshRows() { }
        public void ExecuteRedo() { }
        public void ExecuteUndo() { }
        public void ExecuteFind() { }
        public void ExecuteDouble() { }
        public void ExecuteDelete() { }
        public void ExecuteEdit() { }
        public void ExecuteSelect() { }
        public void CreateNewRow() { }
        public void CreateNewEstimateRow(EnumCompositeEstimateRowType rowType) { }
        public void ExecuteMarkRow() { }
        public void ExecuteMarkAll() { }
        public void ExecuteUnMarkAll() { }
    }
}
