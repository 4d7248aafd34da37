/*
 * The grid control a docked list screen hosts (the controls themselves are not in the repository):
 * what the screen asks it (is an action allowed, is a button enabled, the selected row, the rows not
 * deleted, the current composite estimate's code) and the actions it hands to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BriveTix;

namespace ArosLeader.ViewModel
{
    public interface IArosViewControl
    {
        event EventHandler ClickEvent;
        event EventHandler<ControlOpenEventArgs> OpenEvent;
        event EventHandler UpdateAllButtonsEvent;

        IGridViewContainer GridView { get; }
        int GetCurrentCompositeEstimateCode { get; }

        ISelectedGridObject GetSelectedObject();
        IList<DataRow> GetUnDeletedRows();
        bool HasChildren();
        bool Focus();
        void SelectCurrentCell();

        bool IsAllowExecuteHideShowCommand();
        bool IsAllowExportToCommand();
        bool IsAllowPrintCommand();
        bool IsAllowExecuteRefresh();
        bool IsAllowExecuteRedo();
        bool IsAllowExecuteUndo();
        bool IsAllowExecuteFind();
        bool IsAllowExecuteDouble();
        bool IsAllowExecuteDelete();
        bool IsAllowExecuteEdit();
        bool IsAllowExecuteAddItem();
        bool IsAllowExecuteAddGroup();
        bool IsAllowExecuteSelect();
        bool IsAllowExecuteOpenReadOnly();
        bool IsEnableDoubleCommand();
        bool IsEnableRedoCommand();
        bool IsEnableUndoCommand();
        bool IsEnableDeleteCommand();
        bool IsEnableEditCommand(bool withChildren);

        void ExecuteHideShowCommand();
        void ExecutePrintCommand();
        void ExecuteWordWrapCommand(bool wrap);
        void ExecuteRefreshRows();
        void ExecuteRedo();
        void ExecuteUndo();
        void ExecuteFind();
        void ExecuteDouble();
        void ExecuteDelete();
        void ExecuteEdit();
        void ExecuteSelect();
        void CreateNewRow();
        void CreateNewEstimateRow(EnumCompositeEstimateRowType rowType);
        void ExecuteMarkRow();
        void ExecuteMarkAll();
        void ExecuteUnMarkAll();
    }
}
