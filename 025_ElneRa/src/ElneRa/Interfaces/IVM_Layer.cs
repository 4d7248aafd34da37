/*
 * Central view-model contract for one estimate layer shown in a tree grid. It holds the sections,
 * the layer Total, the current item, the marked collection, the drag buffer and the undo/redo
 * list, and it exposes the commands the view binds to. Through its base interfaces it also takes
 * on the refresh, tree-grid, drag and marking contracts. Acts are switched with LoadAct,
 * UnLoadCurrentAct and OpenAct, while CurrentActId and IsActView expose the act state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Interfaces;
using ArosCore.Classes.Acts.Interfaces;
using ArosCore.Interfaces.Records;
using MellaTix.Columns;
using ZalviRix.Codificator13;
using ElneRa.Filter;
using ElneRa.Refreshable;
using ElneRa.Regions;
using Npgsql;
using UndoRedoCore;

namespace ElneRa.Interfaces
{
    public interface IVM_Layer: IVM_Item0, IRefreshableLayer, ITreeDataGridDataContext, ITreeDataGridDragableDataContext, IMarkableLayer
    {
        bool RecalcInProcess { get; set; }

        IVmDockRootWindow CaltabexLeader { get; set; }

        IEstimateLocal Estimate { get; }

        IVmBaseData VmBaseData { get; }

        IVM_LayerColumns ColumnsProvider { get; set; }

        IMarkedCollection MarkedCollection { get; }

        /// <summary>
        /// Sections are typed as IVM_Section, and each section holds its own lines and its own
        /// Total, separate from the layer Total below.
        /// </summary>
        IList<IVM_Section> Items { get; }

        bool HaveSections { get; }

        IVM_Item0 CurrentItem { get; set; }

        void BringCurrentItemIntoView();

        Guid CurrentActId { get; }

        bool IsActView { get; }

        ILayerTreeList TreeListLayer { get; }

        /// <summary>
        /// The undo/redo list is typed by NpgsqlTransaction, the PostgreSQL transaction type from
        /// Npgsql.
        /// </summary>
        IUndoRedoWrapperCommandList<NpgsqlTransaction> UndoRedoCommandList { get; }

        ICommand DeleteItemsCommand { get; }

        ICodifItemInfo SelectedCodif { get; set; }

        VmEstimateMainViewType EstimateMainViewType { get; }

        void UpdateMainViewType();

        IVM_Total Total { get; }

        /// <summary>
        /// Looks up the view model for an estimate record passed as the key.
        /// </summary>
        IVM_Item0 FindViewModel(IEstimateRecord key);

        IVmDisplayName DisplayNameMode { get; set; }

        int Zone { get; }

        ICommand MarkUnMarkCommand { get; }

        ICommand MarkAllCommand { get; }
        
        ICommand UnMarkAllCommand { get; }

        /// <summary>
        /// Returns a bool result, and suspendRefresh defaults to false here and in LoadAct, so
        /// callers that leave it out pass false.
        /// </summary>
        bool UnLoadCurrentAct(bool suspendRefresh = false);

        void LoadAct(IEstimateLocalAct act, bool suspendRefresh = false);

        bool LetterRManualOrAutoRecalcFromCodificator { get; set; }

        ILayerDragBuffer DragBuffer { get; }

        Guid DragId { get; }

        /// <summary>
        /// IsFixedOrReadOnly is kept separate from IsReadOnly, and both are get-only.
        /// </summary>
        bool IsFixedOrReadOnly { get; }

        bool IsReadOnly { get; }

        IVmAutoHideMessage DispalyMessage { get; set; }

        void Close();

        /// <summary>
        /// Returns a new IVM_Layer rather than changing this layer's type.
        /// </summary>
        IVM_Layer SplitLayer();

        ICommand GoToPriceInReferneceCommand { get; }

        ICommand GoToResourceInCodificatorCommand { get; }

        ICommand CopyItemsCommand { get; }

        ICommand PasteItemsCommand { get; }

        ICommand UndoCommand { get; }

        ICommand RedoCommand { get; }

        ICommand EditEstimateCommand { get; }

        ICommand CommentCommand { get; }

        ICommand OpenCloseCurrentFilterEndgineCommand { get; }

        ICommand FixLineUnFixLineCommand { get; }

        ICommand FixCostUnFixCostCommand { get; }

        void BackToMainView();

        ICommand SetLetterRViewTypeCommand { get; }

        ICommand SetLetterRElectroViewTypeCommand { get; }

        ICommand ExportEstimateCommand { get; }

        ICommand DoubleItemsCommand { get; }

        ICommand PrintCommand { get; }

        ICommand MoveDownCommand { get; }

        ICommand MoveUpCommand { get; }

        IFindEngine CurrentFindEngine { get; }

        bool AutoFocusCurrentItem { get; set; }

        /// <summary>
        /// Takes an act id, whereas LoadAct takes the act object itself.
        /// </summary>
        void OpenAct(Guid id);
    }
}
