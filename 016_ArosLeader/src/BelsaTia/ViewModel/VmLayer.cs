/*
 * The layer of a local estimate (IVM_Layer) over the layer's work (LocalEstimateLayer): its sections
 * with their lines and totals, the current row, the column set of the main view (011), marking
 * through 019's commands and collection, delete, undo and redo on 051's wrapper list, and a
 * quantity typed into a line, copy, paste, duplicate and drop of rows (025's drag buffer), and
 * "go to" the line's resource in the codificator. Acts, find, the other views of the grid and the
 * price reference are not in the program: those members are empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Commands;
using ArosCore.Classes;
using ArosCore.Classes.Acts.Interfaces;
using ArosCore.Interfaces.Records;
using DraraLix.Columns;
using ElneRa;
using ElneRa.Filter;
using ElneRa.Interfaces;
using ElneRa.Refreshable;
using IxleDor.Commands;
using MellaTix.Columns;
using Npgsql;
using UndoRedoCore;
using ZalviRix.Codificator13;

namespace BelsaTia.ViewModel
{
    /// <summary>
    /// Keeps no rows of its own: each refresh rebuilds the view models from Work's sections. Each
    /// change goes through Work as a command, and Work's Changed event brings the grid back in line
    /// with it.
    /// </summary>
    public class VmLayer : VmLayerItem, IVM_Layer
    {
        private IVM_Item0 _currentItem;

        /// <summary>
        /// Total is made before SetItems, and SetItems runs before the columns are created, so
        /// Items already exists by then. Work raises Changed after each command, its undo or redo
        /// and after Save, and each time the layer rebuilds Items through Refresh.
        /// </summary>
        public VmLayer(IVmDockRootWindow leader, LocalEstimateLayer work)
            : base(null, null, work.Estimate, EnumItemType.Estimate, IxleDor.MarkTypes.InvisisbleMarkType)
        {
            CaltabexLeader = leader;
            Work = work;
            Total = new VmLayerTotal(this, null, work.Estimate);
            SetItems();
            ColumnsProvider = ViewColumnsCreator.CreateColumns(this);
            work.Changed += (sender, e) => Refresh(RefreshViewMode.RebildView);
            work.Marked.MarkChanged += OnMarkChanged;

            // Delete, duplicate and copy need at least one marked row or a current row, because
            // Chosen falls back to the current row. Delete and duplicate are also refused on a
            // read-only layer.
            DeleteItemsCommand = new DelegateCommand(() => Work.Delete(Chosen), () => !IsReadOnly && (!MarkedCollection.IsEmpty || CurrentItem != null));
            CopyItemsCommand = new DelegateCommand(() => Work.Copy(Chosen, LocalEstimateLayer.Clipboard), () => !MarkedCollection.IsEmpty || CurrentItem != null);
            // Enabled once anything has been copied, even an empty list, since Copy always sets
            // Items. With no current row the pasted sections go to the end, and lines are refused
            // with a dialog.
            PasteItemsCommand = new DelegateCommand(() => Work.Paste(CurrentItem), () => !IsReadOnly && LocalEstimateLayer.Clipboard.Items != null);
            DoubleItemsCommand = new DelegateCommand(() => Work.Duplicate(Chosen), () => !IsReadOnly && (!MarkedCollection.IsEmpty || CurrentItem != null));
            // These lambdas read Work.UndoRedo each time they run. Save replaces that list with a
            // new one, so afterwards undo and redo follow the new, empty list.
            UndoCommand = new DelegateCommand(() => Work.Undo(), () => Work.UndoRedo.CanUndo());
            RedoCommand = new DelegateCommand(() => Work.Redo(), () => Work.UndoRedo.CanRedo());
            MarkAllCommand = new MarkAllCommand(this);
            UnMarkAllCommand = new UnMarkAllCommand(this);
            // Only a VmLayerItem has its own mark command. For any other current row the command
            // stays disabled, so the cast can't fail.
            MarkUnMarkCurrentCommand = new DelegateCommand(() => ((VmLayerItem)CurrentItem).MarkUnMarkCommand.Execute(null), () => CurrentItem is VmLayerItem);
            // The current line's resource is found in the codificator, which opens at it.
            GoToResourceInCodificatorCommand = new DelegateCommand(
                () => CaltabexLeader.DockWindowCreator.CreateCodificatorReference(((ArosCore.Interfaces.Records.Resources.IEstimateResource)((VmLayerItem)CurrentItem).Model).ResourceId, CurrentItem),
                () => (CurrentItem as VmLayerItem)?.Model is ArosCore.Interfaces.Records.Resources.IEstimateResource);
        }

        public LocalEstimateLayer Work { get; private set; }

        /// <summary>
        /// The marked rows, else the current one.
        /// </summary>
        private IMarkType[] Chosen
        {
            // ToArray snapshots the marks, so a command that changes them (Delete unmarks the
            // deleted rows) doesn't alter the list it is working on. When nothing is marked the
            // array holds only the current item, which may be null.
            get { return MarkedCollection.IsEmpty ? new IMarkType[] { CurrentItem } : MarkedCollection.ToArray(); }
        }

        /// <summary>
        /// The sections and lines as the work holds them now (a row added since gets its view model).
        /// </summary>
        private void SetItems()
        {
            // A view model stays on the row's Handle, so a row keeps the same view model and its
            // marks across refreshes. A row added since the last refresh still has its own
            // LayerRow as Handle and gets a new view model here. Storing that view model in Handle
            // is what lets Work's RowOf find the row from a marked view model later.
            Items = Work.Sections.Select(section =>
            {
                var vmSection = section.Handle as VmLayerSection;
                if (vmSection == null)
                    section.Handle = vmSection = new VmLayerSection(this, (IEstimateSection)section.Model);
                // The lines are cleared and refilled in Work's order. Deleted lines drop out this
                // way, and lines put back by undo return in their places.
                vmSection.Lines.Clear();
                foreach (var line in section.Lines)
                {
                    if (!(line.Handle is VmLayerLine))
                        line.Handle = new VmLayerLine(this, vmSection, line.Model, line.MarkType);
                    vmSection.Lines.Add((IVM_Item0)line.Handle);
                }
                return (IVM_Section)vmSection;
            }).ToList();
        }

        /// <summary>
        /// Only VmLayerItem rows are told about the change; other marked items are passed over.
        /// </summary>
        private void OnMarkChanged(object sender, MarkChangedEventArgs e)
        {
            foreach (var item in e.Items.OfType<VmLayerItem>())
                item.OnMarkChanged();
        }

        public override string DisplayName
        {
            // The layer holds the estimate only as IEstimateLocal. An estimate of any other class
            // has no name shown.
            get { return Estimate is EstimateLocal estimate ? estimate.Name : null; }
        }

        public IList<IVM_Section> Items { get; private set; }

        /// <summary>
        /// Every row in the order the grid shows them: each section, its lines and its total, then
        /// the total of the estimate.
        /// </summary>
        public IList<IVM_Item0> Rows
        {
            // Builds a new list on each read. For example, sections A with two lines and B with
            // none give A, line, line, A's total, B, B's total, then the estimate total: seven
            // rows.
            get { return Items.SelectMany(section => new IVM_Item0[] { section }.Concat(section.Lines).Concat(new[] { section.Total })).Concat(new[] { Total }).ToList(); }
        }

        public IVM_Total Total { get; private set; }

        public IVM_Item0 CurrentItem
        {
            get { return _currentItem; }
            // Raises the change notification even when the same item is set again.
            set { _currentItem = value; OnPropertyChanged("CurrentItem"); }
        }

        public object CurrentRow
        {
            get { return CurrentItem; }
            // A value that isn't an IVM_Item0 clears the current item rather than keeping the old
            // one.
            set { CurrentItem = value as IVM_Item0; }
        }

        public ICollectionView View
        {
            // Rows is a new list on each read, so each read of View gets the default view of a new
            // collection.
            get { return CollectionViewSource.GetDefaultView(Rows); }
        }

        public IVM_Item0 FindViewModel(IEstimateRecord key)
        {
            // Matches the model by reference. The result is null when no row holds that record, or
            // when the row has no view model yet (its Handle is still the LayerRow).
            return Work.Rows.Where(row => row.Model == key).Select(row => row.Handle as IVM_Item0).FirstOrDefault();
        }

        public IEstimateLocal Estimate => Work.Estimate;
        public IVM_LayerColumns ColumnsProvider { get; set; }
        public IMarkedCollection MarkedCollection => Work.Marked;
        /// <summary>
        /// Read through Work each time, so after Save it gives the new list, not the committed one.
        /// </summary>
        public IUndoRedoWrapperCommandList<NpgsqlTransaction> UndoRedoCommandList => Work.UndoRedo;
        public bool HaveSections => Items.Count > 0;
        public bool IsReadOnly => Work.IsReadOnly;
        public bool IsFixedOrReadOnly => Work.IsReadOnly;
        public bool RecalcInProcess { get; set; }
        public IVmDockRootWindow CaltabexLeader { get; set; }
        public IVmBaseData VmBaseData => null;
        public Guid CurrentActId => Guid.Empty;
        public bool IsActView => false;
        public ILayerTreeList TreeListLayer => null;
        public ICodifItemInfo SelectedCodif { get; set; }
        public VmEstimateMainViewType EstimateMainViewType => default(VmEstimateMainViewType);
        public IVmDisplayName DisplayNameMode { get; set; }
        public int Zone => 0;
        public bool LetterRManualOrAutoRecalcFromCodificator { get; set; }
        /// <summary>
        /// The buffer is the static one shared by the layers of every estimate, so a copy in one
        /// layer can be pasted into another.
        /// </summary>
        public ILayerDragBuffer DragBuffer => LocalEstimateLayer.Clipboard;
        public Guid DragId => LocalEstimateLayer.Clipboard.DragId;
        public IVmAutoHideMessage DispalyMessage { get; set; }
        public IFindEngine CurrentFindEngine => null;
        public bool AutoFocusCurrentItem { get; set; }
        /// <summary>
        /// What a drag from this layer carries: the records of the chosen rows.
        /// </summary>
        public object GetDragBuffer => Work.Copy(Chosen, new LayerDragBuffer());
        public IEnumerable<IRefreshableItem> Links => Enumerable.Empty<IRefreshableItem>();

        #region Commands

        public ICommand DeleteItemsCommand { get; private set; }
        public ICommand UndoCommand { get; private set; }
        public ICommand RedoCommand { get; private set; }
        public ICommand MarkAllCommand { get; private set; }
        public ICommand UnMarkAllCommand { get; private set; }
        /// <summary>
        /// Marks or unmarks the current row.
        /// </summary>
        public ICommand MarkUnMarkCurrentCommand { get; private set; }
        /// <summary>
        /// The interface's mark command is the one that marks or unmarks the current row.
        /// </summary>
        ICommand IVM_Layer.MarkUnMarkCommand => MarkUnMarkCurrentCommand;
        public ICommand GoToPriceInReferneceCommand => null;
        public ICommand GoToResourceInCodificatorCommand { get; private set; }
        public ICommand CopyItemsCommand { get; private set; }
        public ICommand PasteItemsCommand { get; private set; }
        public ICommand EditEstimateCommand => null;
        public ICommand CommentCommand => null;
        public ICommand OpenCloseCurrentFilterEndgineCommand => null;
        public ICommand FixLineUnFixLineCommand => null;
        public ICommand FixCostUnFixCostCommand => null;
        public ICommand SetLetterRViewTypeCommand => null;
        public ICommand SetLetterRElectroViewTypeCommand => null;
        public ICommand ExportEstimateCommand => null;
        public ICommand DoubleItemsCommand { get; private set; }
        public ICommand PrintCommand => null;
        public ICommand MoveDownCommand => null;
        public ICommand MoveUpCommand => null;

        #endregion

        public IEnumerable<IMarkType> AllRecordsWithType(IMarkType type)
        {
            return Work.AllRecordsWithType(type);
        }

        /// <summary>
        /// Runs over Work's rows, which are sections and lines without totals, and takes the span
        /// inclusive in either direction. For example, from at index 4 and to at index 1 take
        /// indices 1 to 4. It gives nothing when either end isn't found.
        /// </summary>
        public IEnumerable<IMarkType> GetRangeWithType(IMarkType from, IMarkType to, IMarkType type)
        {
            return Work.GetRangeWithType(from, to, type);
        }

        /// <summary>
        /// The mode has no effect: the whole list is always rebuilt, and the mode is returned
        /// unchanged.
        /// </summary>
        public RefreshViewMode Refresh(RefreshViewMode mode)
        {
            SetItems();
            OnPropertyChanged("Items");
            OnPropertyChanged("Rows");
            return mode;
        }

        public RefreshViewMode Refresh(RefreshViewMode mode, IRefreshableItem source)
        {
            return Refresh(mode);
        }

        public RefreshViewMode RefreshWithCurrent(RefreshViewMode mode, object current, IRefreshableItem source = null)
        {
            // Sets the current row before rebuilding, so the current row is set when Items and
            // Rows are announced.
            CurrentRow = current;
            return Refresh(mode);
        }

        public void Close()
        {
            // Work's Close rolls back whatever was not saved. It does nothing on a second call.
            Work.Close();
        }

        public void UpdateGlobalPart()
        {
        }

        public void BringCurrentItemIntoView()
        {
        }

        public void UpdateMainViewType()
        {
        }

        public void BackToMainView()
        {
        }

        public bool UnLoadCurrentAct(bool suspendRefresh = false)
        {
            return false;
        }

        public void LoadAct(IEstimateLocalAct act, bool suspendRefresh = false)
        {
        }

        public void OpenAct(Guid id)
        {
        }

        public IVM_Layer SplitLayer()
        {
            return null;
        }

        /// <summary>
        /// Rows dragged from a layer are copied where they are dropped.
        /// </summary>
        public DragType CanDrop(DragEventArgs e)
        {
            // Since && binds tighter than ?:, a drop is accepted only on a writable layer and only
            // when a LayerDragBuffer is present. Dropped rows are always copied, never moved.
            return !IsReadOnly && e.Data.GetDataPresent(typeof(LayerDragBuffer)) ? DragType.Copy : DragType.None;
        }

        public void Drop(DragEventArgs e)
        {
            // The check is repeated because Drop can be reached without CanDrop having been asked.
            if (CanDrop(e) == DragType.None)
                return;
            // A drop onto an element with no row behind it falls back to the current row. A target
            // that Work can't find counts as no target, so sections are added at the end and lines
            // are refused.
            var target = (e.OriginalSource as FrameworkElement)?.DataContext as IVM_Item0 ?? CurrentItem;
            Work.Insert(((LayerDragBuffer)e.Data.GetData(typeof(LayerDragBuffer))).Items, target, "Перетаскивание");
        }
    }
}
