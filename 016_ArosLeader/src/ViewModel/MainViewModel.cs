/*
 * The main window's view model and the program's dock root (IVmDockRootWindow): it sets up the
 * docking host over the window's DockingManager, keeps the docked screens in its
 * DockManagerViewModel and shows each one as a document of the DockingManager (its ToolTip holds
 * the screen, which MainDockWindow reads), holds the drag buffer that every reference shares, and
 * opens the screens through its dock window creator; the Open commands are the main window's way
 * in, with the settings dialog, the about box, the contact request and the update notice, and the
 * recent estimates (025's list, renewed after each open) open the one picked. When
 * disposed, it closes the screens and the documents still open in the DockingManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Commands;
using ArosCore.Interfaces.Records;
using ArosLeader.About;
using ArosLeader.Settings;
using BelsaTia.ViewModel;
using CaltabexDatabase.Postgresql;
using ElneRa;
using ElneRa.Interfaces;
using EvroNix;
using EvroNix.Configurator;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using ZalviRix;

namespace ArosLeader.ViewModel
{
    public class MainViewModel : IVmDockRootWindow, IDisposable, INotifyPropertyChanged
    {
        private readonly DockingManager _dockingManager;
        private readonly DockManagerViewModel _dockManagerViewModel;
        private readonly DockWindowCreator _dockWindowCreator;
        private readonly ArosDrag _dragBuffer = new ArosDrag();

        public MainViewModel(DockingManager dockingManager)
        {
            _dockingManager = dockingManager;
            DockWindow = new MainDockWindow(dockingManager);
            _dockManagerViewModel = new DockManagerViewModel(dockingManager);
            _dockWindowCreator = new DockWindowCreator(this);
            ImportExportCommands = new ImportExportCommands(this);

            OpenIndexReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateIndexReference());
            OpenMaterialReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateMaterialReference());
            OpenMachineReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateMachineReference());
            OpenCoefficientCommonReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateCoefficientCommonReference());
            OpenCoefficientFromTechnicalPartReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateCoefficientFromTechnicalPartReference());
            OpenTakedownReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateTakedownReference());
            OpenFormulaReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateFormulaReference());
            OpenSectionsReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateSectionsReference());
            OpenTypeSystemReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateTypeSystemReference());
            OpenDogovorsWindowCommand = new DelegateCommand(() => _dockWindowCreator.CreateDogovorsWindow());
            OpenCompositeEstimateListCommand = new DelegateCommand(() => _dockWindowCreator.CreateCompositeEstimateList());
            OpenObjectEstimateListCommand = new DelegateCommand(() => _dockWindowCreator.CreateObjectEstimateList());
            OpenExecutorsReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateExecutorsReference());
            OpenCustomersReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateCustomersReference());
            OpenContractorsReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateContractorsReference());
            OpenCompositeEstimateCommand = new DelegateCommand(() => _dockWindowCreator.OpenNewCompositeEstimate());
            OpenObjectEstimateCommand = new DelegateCommand(() => _dockWindowCreator.OpenNewObjectEstimate());
            OpenLocalEstimateListCommand = new DelegateCommand(() => _dockWindowCreator.CreateLocalEstimateList(false));
            OpenCodificatorReferenceCommand = new DelegateCommand(() => _dockWindowCreator.CreateCodificatorReference());
            OpenSettingsCommand = new DelegateCommand(() => DialogCreator.Instance.ShowDialog(new VmSettingsDialog { BackupList = App.BackupList }));
            OpenAboutCommand = new DelegateCommand(() => DialogCreator.Instance.ShowDialog(new VmAboutDialog(ConfiguratorSettingsList.AllSettings)));
            OpenContactRequestCommand = new DelegateCommand(() => ContactAs.DialogCreator.Instance.ShowDialog(ArosSettingsList.AllSettings.ContactAsOptions));
            // An estimate of the list that the database no longer holds is not found: the user is told so.
            OpenRecentEstimateCommand = new CaltabexCommonWpf.Commands.AbstractCommand("OpenRecentEstimateCommand", id =>
            {
                try { OpenEstimate((Guid)id, null, false, false, null, null); }
                catch (InvalidOperationException ex) { TalbeTro.MessageDialog.ShowInformation(ex.Message); }
            });
            // With no address of the version list there is nothing to read: the user is told so.
            OpenUpdateNoticeCommand = new DelegateCommand(() =>
            {
                if (string.IsNullOrEmpty(Properties.Settings.Default.UpdateUrl))
                    TalbeTro.MessageDialog.ShowInformation("Адрес списка версий программы не задан (настройка UpdateUrl в ArosLeader.exe.config).");
                else
                    ProgramUpdate.DialogCreator.Instance.ShowNotyfyWindow(Properties.Settings.Default.UpdateUrl, LastOpenedEstimatesInfo.RegistryKey, true);
            });
        }

        public MainDockWindow DockWindow { get; private set; }

        /// <summary>
        /// The import and export commands of the common references.
        /// </summary>
        public ImportExportCommands ImportExportCommands { get; private set; }

        #region Open commands

        public ICommand OpenIndexReferenceCommand { get; private set; }
        public ICommand OpenMaterialReferenceCommand { get; private set; }
        public ICommand OpenMachineReferenceCommand { get; private set; }
        public ICommand OpenCoefficientCommonReferenceCommand { get; private set; }
        public ICommand OpenCoefficientFromTechnicalPartReferenceCommand { get; private set; }
        public ICommand OpenTakedownReferenceCommand { get; private set; }
        public ICommand OpenFormulaReferenceCommand { get; private set; }
        public ICommand OpenSectionsReferenceCommand { get; private set; }
        public ICommand OpenTypeSystemReferenceCommand { get; private set; }
        public ICommand OpenDogovorsWindowCommand { get; private set; }
        public ICommand OpenCompositeEstimateListCommand { get; private set; }
        public ICommand OpenObjectEstimateListCommand { get; private set; }
        public ICommand OpenExecutorsReferenceCommand { get; private set; }
        public ICommand OpenCustomersReferenceCommand { get; private set; }
        public ICommand OpenContractorsReferenceCommand { get; private set; }
        public ICommand OpenCompositeEstimateCommand { get; private set; }
        public ICommand OpenObjectEstimateCommand { get; private set; }
        public ICommand OpenLocalEstimateListCommand { get; private set; }
        public ICommand OpenCodificatorReferenceCommand { get; private set; }
        public ICommand OpenSettingsCommand { get; private set; }
        public ICommand OpenAboutCommand { get; private set; }
        public ICommand OpenContactRequestCommand { get; private set; }
        public ICommand OpenUpdateNoticeCommand { get; private set; }
        public ICommand OpenRecentEstimateCommand { get; private set; }

        /// <summary>
        /// The estimates opened last, newest first.
        /// </summary>
        public IList<RecentLocalEstimateItem> RecentEstimates
        {
            get { return LastOpenedEstimates.GetItems().ToList(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IVmDockRootWindow

        /// <summary>
        /// The main window is the top root.
        /// </summary>
        public IVmDockRootWindow Parent
        {
            get { return null; }
        }

        public ICaltabexDragable DragBuffer
        {
            get { return _dragBuffer; }
        }

        /// <summary>
        /// Lists the screen and shows it as a document (its layout element, through which the
        /// screen closes, floats and splits), which follows the screen's title and selection; when
        /// the screen closes, so does its document.
        /// </summary>
        public void AddDocument(IVmDockWindow dockWindow, bool isSelected = true)
        {
            _dockManagerViewModel.AddDocument(dockWindow, isSelected);

            var document = new LayoutDocument { Title = dockWindow.Title, Content = dockWindow, ToolTip = dockWindow };
            var window = dockWindow as DockWindowViewModel;
            if (window != null)
                window.LayoutElement = document;
            dockWindow.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "IsClosed" && dockWindow.IsClosed)
                    document.Close();
                else if (e.PropertyName == "Title")
                    document.Title = dockWindow.Title;
                else if (e.PropertyName == "IsSelected" && dockWindow.IsSelected)
                    document.IsSelected = true;
            };
            document.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "IsSelected" && document.IsSelected != dockWindow.IsSelected)
                    dockWindow.IsSelected = document.IsSelected;
            };
            _dockingManager.Layout.Add(document);
            document.IsSelected = isSelected;
        }

        public IEnumerable<IVmDockWindow> Documents
        {
            get { return _dockManagerViewModel.Documents; }
        }

        public DockManagerViewModel DockManagerViewModel
        {
            get { return _dockManagerViewModel; }
        }

        public IVmDockWindowCreator DockWindowCreator
        {
            get { return _dockWindowCreator; }
        }

        public bool CanUserSplitHorizontal
        {
            get { return true; }
        }

        public bool CanUserSplitVertical
        {
            get { return true; }
        }

        public bool CanUserFloatCommand
        {
            get { return true; }
        }

        public bool PriceReferenceSelectedAndUserCanOpen
        {
            get { return _dockWindowCreator.PriceReferenceSelectedAndUserCanOpen; }
        }

        public bool MachineReferenceSelectedAndUserCanOpen
        {
            get { return _dockWindowCreator.MachineReferenceSelectedAndUserCanOpen; }
        }

        public bool MaterialReferenceSelectedAndUserCanOpen
        {
            get { return _dockWindowCreator.MaterialReferenceSelectedAndUserCanOpen; }
        }

        public IEnumerable<T> GetDocuments<T>()
        {
            return _dockManagerViewModel.GetDocuments<T>();
        }

        public IEnumerable<T> GetDocuments<T>(Func<T, bool> filter)
        {
            return _dockManagerViewModel.GetDocuments(filter);
        }

        public ILastOpenedEstimatesInfo LastOpenedEstimates
        {
            get { return LastOpenedEstimatesInfo.Instance; }
        }

        /// <summary>
        /// Selects the estimate's screen when it is open, else opens it from the program's database
        /// in a new screen (VmLocalEstimate.Open).
        /// </summary>
        public void OpenEstimate(Guid id, Guid? folderId, bool isReadOnly, bool isTurbo, Guid? idAct, IWaitDialog dialog)
        {
            VmLocalEstimate.Open(this, id, isReadOnly, work => new VmLayer(this, work));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("RecentEstimates"));
        }

        public IVmLocalEstimate FindByEstimateId(Guid id)
        {
            return GetDocuments<VmLocalEstimate>(estimate => estimate.Work.Estimate.Id == id).FirstOrDefault();
        }

        public IVM_Layer CreateLayer(IEstimateLocal estimate)
        {
            return new VmLayer(this, new LocalEstimateLayer(estimate, PostgresqlDatabase.ProductionDb));
        }

        #endregion

        public void Dispose()
        {
            LastOpenedEstimates.UpdateRegistry();
            _dockManagerViewModel.Dispose();
            foreach (var document in _dockingManager.Layout.Descendents().OfType<LayoutDocument>().ToList())
                document.Close();
        }
    }
}
