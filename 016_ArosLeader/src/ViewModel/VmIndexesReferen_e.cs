/*
 * Serves as the view model for the price index reference panel. It derives from
 * VmCaltabexMarkableViewConnector, overriding its mark-all, unmark-all and mark-one hooks along with
 * the view lifecycle hooks, and implements IInsertableReference for drag-and-drop insertion.
 * InitCommands creates the insert, import, delete, find and display-mode commands as
 * RelayCommands. The insertable side exposes DragBuffer, the InsertVisible flag and the
 * InsertByDragArray event, which OnInsertByDragArray raises for subscribers.
 */
using BelsaTia.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CaltabexCommonWpf.Commands;
using ZalviRix;
using ElneRa;

namespace ArosLeader.ViewModel
{
    public class VmIndexesReferenсe : VmCaltabexMarkableViewConnector, IVmDockIndexesReferense, IInsertableReference
    {
        public ImageSource Icon { get; }

        /// <summary>
        /// Made by the dock window creator: the drag buffer is the root's, shared by every
        /// reference.
        /// </summary>
        public VmIndexesReferenсe(IVmDockRootWindow root)
            : base(root)
        {
            Title = "Индексы";
            DragBuffer = root.DragBuffer;
            // The index schemes as a tree beside the list of the chosen scheme's indexes.
            _control = SprTreeView.SprTreeListControl.Indexes(DragBuffer);
            _control.List.DragArrayCreated += ControlOnDragArrayCreated;
            _control.List.Exit += ControlOnExit;
            HostControl(_control);
            InitCommands();
        }

        private readonly SprTreeView.SprTreeListControl _control;

        #region Events

        private void ControlOnDragArrayCreated(object sender, EventArgs eventArgs)
        {
            OnInsertByDragArray();
        }

        private void ControlOnExit(object sender, EventArgs eventArgs)
        {
            Close();
        }

        #endregion Events
        #region Aros viewing view model

        protected override void CaltabexViewDispose()
        {
            _control.List.DragArrayCreated -= ControlOnDragArrayCreated;
            _control.List.Exit -= ControlOnExit;
            _control.Dispose();
        }

        protected override void CaltabexViewSelectCurrentCell()
        {
            _control.SelectCurrentCell();
        }

        private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
        }

        #endregion Aros viewing view model



        /// <summary>
        /// Private, unlike the formula panel's InitCommands, so only code inside this class can
        /// build the commands.
        /// </summary>
        private void InitCommands()
        {
            // This command uses its own CanExecute method, so its enabled state can be controlled
            // separately from the other commands.
            InsertRecordFromDragArrayCommand = new RelayCommand(arg => ExecuteInsertRecordFromDragArrayCommand(),
                arg => CanExecuteInsertRecordFromDragArrayCommand());
            ImportCommand = new RelayCommand(arg => ExecuteImportCommand(), arg => CanExecuteImportCommand());
            
            DeleteCommand = new RelayCommand(arg => ExecuteDeleteCommand(), arg => CanExecuteDeleteCommand());
            FindCommand = new RelayCommand(arg => ExecuteFindCommand(), arg => CanExecuteFindCommand());
            // The two display-mode commands use a constant true predicate and are therefore always
            // enabled.
            ShortNameCommand = new RelayCommand(arg => ExecuteShortNameCommand(), arg => true);
            MultiLineShortNameCommand = new RelayCommand(arg => ExecuteMultiLineShortNameCommand(), arg => true);
        }

        private bool CanExecuteInsertRecordFromDragArrayCommand() => true;

        private void ExecuteInsertRecordFromDragArrayCommand()
        {
            OnInsertByDragArray();
        }

        #region Mark

        /// <summary>
        /// These three overrides replace the base class's marking behaviour for this panel.
        /// </summary>
        protected override void ExecuteUnMarkAllCommand()
        {
            _control.ResetMarks();
        }

        protected override void ExecuteMarkAllCommand()
        {
            _control.MarkAll();
        }

        protected override void ExecuteMarkOneCommand()
        {
            _control.ChangeMarks(!_control.List.ListMark.Contains(_control.List.SelectedId));
        }

        #endregion Mark

        private bool CanExecuteImportCommand() => true;

        private void ExecuteImportCommand()
        {
            ImportExportCommands.ImportIndexes();
        }

        #region Find

        private bool CanExecuteFindCommand() => true;

        /// <summary>Opens the search over the index items (LI_INDEX_ITEM_2).</summary>
        private void ExecuteFindCommand()
        {
            new CommonDialogs.DialogCreatorFind().CreateFindDialog("Поиск индексов", xArosFind.Types.Tables.LI_INDEX_ITEM_2).Show();
        }

        #endregion Find

        private void ExecuteMultiLineShortNameCommand()
        {
            _control.SetTemplateShownData(null, LeaderSettings.ShortNameMode.MultiLineShortName);
        }

        private void ExecuteShortNameCommand()
        {
            _control.SetTemplateShownData(null, LeaderSettings.ShortNameMode.ShortName);
        }

        

        private bool CanExecuteDeleteCommand() => true;

        private void ExecuteDeleteCommand()
        {
            _control.ExecuteCommand(CommandType.Delete);
        }

        #region ForControl

        #region Propeties

        public AbstractCommand InsertRecordFromDragArrayCommand { get; set; }

        public AbstractCommand ImportCommand { get; set; }

        public AbstractCommand DeleteCommand { get; set; }

        public AbstractCommand FindCommand { get; set; }

        public AbstractCommand ShortNameCommand { get; set; }

        public AbstractCommand MultiLineShortNameCommand { get; set; }

        /// <summary>
        /// Reads true on every get, and an assigned value is not kept.
        /// </summary>
        public bool ShortNameModeSelect
        {
            set {}

            get { return true; }
        }

        public bool MultiLineShortNameModeSelect
        {
            set {}

            get { return true; }
        }

        protected override void UpdateAllButtons()
        {
        }

        #endregion Propeties

        #endregion ForControl

        #region IInsertable

        #region Properties

        /// <summary>
        /// Get-only, so subscribers to InsertByDragArray read this buffer but cannot replace it
        /// through the interface.
        /// </summary>
        public ICaltabexDragable DragBuffer { get; }

        #endregion Properties

        #region Events

        public event EventHandler InsertByDragArray;

        /// <summary>
        /// Protected, so a derived class can raise the event too. Copying the delegate into a local
        /// first means a handler removed on another thread between the null check and the call
        /// cannot cause a NullReferenceException, and ?.Invoke does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnInsertByDragArray()
        {
            var handler = InsertByDragArray;
            handler?.Invoke(this, EventArgs.Empty);
        }

        #endregion Events

        /// <summary>
        /// Plain auto-property, so assigning it raises no property-change notification by itself.
        /// </summary>
        public bool InsertVisible { get; set; }

        public Visibility InsertRecordFromDragArrayVisibility { get; }

        #endregion IInsertable
    }
}
