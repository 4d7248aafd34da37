/*
 * The local estimate screen: a dock window holding the estimate's layer (IVM_Layer) over the layer's
 * work (LocalEstimateLayer). The references opened from it open in its root, the main window. It
 * tells the main window whether it holds changes not saved and saves them, by its command and by
 * 041's timer at the period the settings give; on close the timer stops and the layer's undo list
 * closes.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Commands;
using ArosCore.Classes;
using ArosCore.Interfaces.Records;
using ArosLeader.ViewModel;
using CaltabexDatabase.Postgresql;
using ElneRa;
using ElneRa.Interfaces;
using EvtaVo.Estimate.Depository;
using ZalviRix;

namespace BelsaTia.ViewModel
{
    public class VmLocalEstimate : DockWindowViewModel, IVmLocalEstimate, IVmDockEstimate, IzCaltabexEstimate
    {
        private readonly global::EstimateSaver.EstimateSaver _saver;
        private IVM_Layer _layer;

        public VmLocalEstimate(IVmDockRootWindow root, LocalEstimateLayer work)
            : base(root)
        {
            Work = work;
            Title = work.Estimate is EstimateLocal estimate ? estimate.Name : null;
            CanClose = true;
            SaveCommand = new DelegateCommand(Save, () => IsChanged);
            DockWindowCreator = new LocalEstimateDockWindowCreator(this);
            _saver = new global::EstimateSaver.EstimateSaver(this);
            // The timer ticks on a pool thread: the save runs on the thread that made the screen.
            var context = SynchronizationContext.Current;
            _saver.SaveOnTimerStartEvent += estimate =>
            {
                if (context == null) Save();
                else context.Send(state => Save(), null);
            };
            _saver.ChangeSaveTimer(global::EstimateSaver.EstimateSaver.AutoSavePeriod);
        }

        /// <summary>
        /// Selects the estimate's screen when it is open; else reads the estimate from the program's
        /// database and opens it in a new screen over its layer. Either way the recent list takes it.
        /// </summary>
        public static IVmLocalEstimate Open(IVmDockRootWindow root, Guid id, bool isReadOnly, Func<LocalEstimateLayer, IVM_Layer> createLayer)
        {
            var screen = root.FindByEstimateId(id);
            if (screen != null)
                screen.IsSelected = true;
            else
            {
                var work = new LocalEstimateLayer(LocalEstimateReader.Read(id), PostgresqlDatabase.ProductionDb) { IsReadOnly = isReadOnly };
                screen = new VmLocalEstimate(root, work) { Layer = createLayer(work) };
                root.AddDocument(screen);
            }
            root.LastOpenedEstimates.UsedSmetaAdd(id);
            return screen;
        }

        public LocalEstimateLayer Work { get; private set; }

        public IVM_Layer Layer
        {
            get { return _layer; }
            set { _layer = value; OnPropertyChanged("Layer"); }
        }

        public bool IsChanged
        {
            get { return Work.IsChanged; }
        }

        public ICommand SaveCommand { get; private set; }

        public void Save()
        {
            if (!IsChanged)
                return;
            IsSaving = true;
            Work.Save();
            IsSaving = false;
            OnPropertyChanged("IsChanged");
        }

        protected override void OnClose()
        {
            base.OnClose();
            _saver.StopSaveTimer();
            Work.Close();
        }

        #region IzCaltabexEstimate

        public bool IsSaving { get; set; }

        /// <summary>
        /// Follows the undo list: what it can undo is not saved.
        /// </summary>
        public bool UNSAVED_CHANGES
        {
            get { return IsChanged; }
            set { }
        }

        public void SaveEstimateAsync(object form)
        {
            Save();
        }

        public void SaveEstimateAsyncByActLink(IzCaltabexEstimateMirror form)
        {
            Save();
        }

        public IEstimateFileSecundomer EstimateFileSecundomer
        {
            get { return null; }
        }

        #endregion

        #region IVmDockRootWindow: the main window's

        public IVmDockRootWindow Parent
        {
            get { return Root; }
        }

        public ICaltabexDragable DragBuffer
        {
            get { return Root.DragBuffer; }
        }

        public void AddDocument(IVmDockWindow dockWindow, bool isSelected = true)
        {
            Root.AddDocument(dockWindow, isSelected);
        }

        public IEnumerable<IVmDockWindow> Documents
        {
            get { return Root.Documents; }
        }

        public DockManagerViewModel DockManagerViewModel
        {
            get { return Root.DockManagerViewModel; }
        }

        public IVmDockWindowCreator DockWindowCreator { get; private set; }

        public bool CanUserSplitHorizontal
        {
            get { return Root.CanUserSplitHorizontal; }
        }

        public bool CanUserSplitVertical
        {
            get { return Root.CanUserSplitVertical; }
        }

        public bool CanUserFloatCommand
        {
            get { return Root.CanUserFloatCommand; }
        }

        public bool PriceReferenceSelectedAndUserCanOpen
        {
            get { return Root.PriceReferenceSelectedAndUserCanOpen; }
        }

        public bool MachineReferenceSelectedAndUserCanOpen
        {
            get { return Root.MachineReferenceSelectedAndUserCanOpen; }
        }

        public bool MaterialReferenceSelectedAndUserCanOpen
        {
            get { return Root.MaterialReferenceSelectedAndUserCanOpen; }
        }

        public IEnumerable<T> GetDocuments<T>()
        {
            return Root.GetDocuments<T>();
        }

        public IEnumerable<T> GetDocuments<T>(Func<T, bool> filter)
        {
            return Root.GetDocuments(filter);
        }

        public ILastOpenedEstimatesInfo LastOpenedEstimates
        {
            get { return Root.LastOpenedEstimates; }
        }

        public void OpenEstimate(Guid id, Guid? folderId, bool isReadOnly, bool isTurbo, Guid? idAct, IWaitDialog dialog)
        {
            Root.OpenEstimate(id, folderId, isReadOnly, isTurbo, idAct, dialog);
        }

        public IVmLocalEstimate FindByEstimateId(Guid id)
        {
            return Root.FindByEstimateId(id);
        }

        public IVM_Layer CreateLayer(IEstimateLocal estimate)
        {
            return Root.CreateLayer(estimate);
        }

        #endregion
    }
}
