/*
 * Acts as the WPF view model for a composite estimate screen, passing almost every user action on
 * to ArosObjecctEstimate, which holds the rows, the undo history and the cell marks.
 * CreateCommands turns each action into an AbstractCommand. Most execute delegates do nothing when
 * ArosObjecctEstimate is null, and most can-execute checks return false in that case. The event
 * handlers and UpdateAllButtons and UpdateUndoRedo raise CanExecuteChanged so the buttons follow
 * the estimate's state, which means the command properties must be created before any refresh
 * runs. Printing has two paths: DefaultPrintCommand exports in one step, while PrintTemplates
 * builds a menu from Query.GetShetTemplates whose items run Execute. Execute looks the template up
 * again, asks for a region or range where needed and then calls Query.ExportShet.
 */
using BelsaTia.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ArosCommon;
using CaltabexCommonWpf.Commands;
using ArosCore;
using ElneRa;
using xArosSprComWriteRead;
using xArosTemplateGenerator;

namespace ArosLeader.ViewModel
{
    public partial class VmArosCompositeEstimate:VmCaltabexViewConnector
    {
        /// <summary>
        /// Made by the dock window creator over a new composite estimate.
        /// </summary>
        public VmArosCompositeEstimate(IVmDockRootWindow root)
            : this(root, null)
        {
        }

        /// <summary>
        /// Opens the composite estimate given (else a new one): CreateCommands makes the commands
        /// before any refresh, and the estimate shows its rows and tells of its changes.
        /// </summary>
        public VmArosCompositeEstimate(IVmDockRootWindow root, Guid? id)
            : base(root)
        {
            CreateCommands();
            var estimate = new CompositeEstimateGrid(id);
            Title = "Сводный сметный расчет: " + estimate.EstimateName;
            ArosObjecctEstimate = estimate;
            estimate.UpdateAllButtons += ArosObjectEstimateViewOnUpdateAllButtons;
            estimate.UpdateUndoRedo += ArosObjectEstimateViewOnUpdateUndoRedo;
            HostControl(estimate);
        }

        /// <summary>
        /// Builds a new ArosWpfImager from the relative resource path on every read, so each
        /// binding that reads Icon gets its own image object.
        /// </summary>
        public ImageSource Icon
        {
            get
            {
                var iBmp = new ArosWpfImager
                { Uri = new Uri(@"Resources\Leader\estimate.bmp", UriKind.Relative) };
                return iBmp.WpfImage;
            }
        }

        #region Обработчики объектов

        /// <summary>
        /// A change in split visibility can change which rows and cells are reachable, so every
        /// button's availability is checked again instead of only the undo and redo buttons.
        /// </summary>
        private void ArosObjectEstimateViewOnSplitVisibleChanged(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }

        private void ArosObjectEstimateViewOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }
        /// <summary>
        /// Only the undo and redo buttons depend on the history, so this refreshes just those two
        /// and skips the full UpdateAllButtons pass.
        /// </summary>
        private void ArosObjectEstimateViewOnUpdateUndoRedo(object sender, EventArgs eventArgs)
        {
            UpdateUndoRedo();
        }
        #endregion

        protected override void CaltabexViewDispose()
        {
            var estimate = ArosObjecctEstimate as CompositeEstimateGrid;
            if (estimate == null) return;
            estimate.UpdateAllButtons -= ArosObjectEstimateViewOnUpdateAllButtons;
            estimate.UpdateUndoRedo -= ArosObjectEstimateViewOnUpdateUndoRedo;
            estimate.Dispose();
        }
        #region SelectCell
        protected override void CaltabexViewSelectCurrentCell()
        {
            
        }
        #endregion


        /// <summary>
        /// Each command gets a name, an execute delegate and, for most, a can-execute delegate.
        /// HideEstimateListCommand, UnMarkAllCellCommand and ExportCommand are built without a
        /// can-execute delegate. This must run before UpdateAllButtons or UpdateUndoRedo, because
        /// both of them call RaiseCanExecuteChanged on these properties. DefaultPrintCommand runs
        /// its export inside DispatcherDispose.ShowWaitDialog, which passes the dialog to
        /// ExecuteDefaultPrintCommand.
        /// </summary>
        private void CreateCommands()
        {
            OpenAlgorithmsDialogCommand = new AbstractCommand("OpenAlgorithmsDialogCommand", x =>
                    ExecuteOpenAlgorithmsDialogCommand(), x => CanExecuteOpenAlgorithmsDialogCommand());
            // создание раздела
            AddSectionCommand = new AbstractCommand("AddSectionCommand", x =>
                    ExecuteAddSectionCommand(), x => CanExecuteAddSectionCommand());
            // создание новой сметы
            AddNewEstimateCommand = new AbstractCommand("AddNewEstimateCommand", x =>
                    ExecuteAddNewEstimateCommand(), x => CanExecuteAddNewEstimateCommand());
            // добавление сметы
            AddEstimateCommand = new AbstractCommand("AddEstimateCommand",
              x => ExecuteAddEstimateCommand(), x => CanExecuteAddEstimateCommand());
            // добавление сметы из локальных смет
            AddEstimateLocalCommand = new AbstractCommand("AddEstimateLocalCommand",
              x => ExecuteAddEstimateLocalCommand(), x => CanExecuteAddEstimateLocalCommand());
            // добавление сметы одного объекта
            AddEstimateObjectCommand = new AbstractCommand("AddEstimateObjectCommand", 
                x => ExecuteAddEstimateObjectCommand(), x => CanExecuteAddEstimateObjectCommand());
            // создание коэффициента
            AddCoefficientCommand = new AbstractCommand("AddCoefficientCommand", 
                x => ExecuteAddCoefficientCommand(), x => CanExecuteAddCoefficientCommand());
            // завершение
            AddEndingCommand = new AbstractCommand("AddEndingCommand",
              x => ExecuteAddEndingCommand(), x => CanExecuteAddEndingCommand());
            // редактирование
            EditCommand = new AbstractCommand("EditCommand", 
                x => ExecuteEditCommand(), x => CanExecuteEditCommand());
            // копирование
            DoubleCommand = new AbstractCommand("DoubleCommand",
              x => ExecuteDoubleCommand(), x => CanExecuteDoubleCommand());
            // удаление
            DeleteCommand = new AbstractCommand("DeleteCommand", 
                x => ExecuteDeleteCommand(), x => CanExecuteDeleteCommand());
            // отмена
            UndoCommand = new AbstractCommand("UndoCommand", 
                x => ExecuteUndoCommand(), x => CanExecuteUndoCommand());
            // восстановление
            RedoCommand = new AbstractCommand("RedoCommand", 
                x => ExecuteRedoCommand(), x => CanExecuteRedoCommand());
            // перенос по словам
            WordWrapCommand = new AbstractCommand("WordWrapCommand",
              x => ExecuteWordWrapCommand(), x => CanExecuteWordWrapCommand());

            // отображение/скрытие списка ресурсов
            HideEstimateListCommand = new AbstractCommand("HideEstimateListCommand",
              x => ExecuteHideEstimateListCommand());
            // печать произвольного шаблона
            DefaultPrintCommand = new AbstractCommand("DefaultPrintCommand",
              x => DispatcherDispose.ShowWaitDialog("Печать...", "измененной сметы", i => ExecuteDefaultPrintCommand(i)),
              x => CanExecuteDefaultPrintCommand());
            // Выделить ячейку
            MarkCellCommand = new AbstractCommand("MarkCellCommand",
                x => ExecuteMarkCellCommand(), x => CanExecuteMarkCellCommand());
            // Снять выделение со всех ячеек
            UnMarkAllCellCommand = new AbstractCommand("UnMarkAllCellCommand",
                x => ExecuteUnMarkAllCellCommand());
            // Экспорт
            ExportCommand = new AbstractCommand("ExportCommand",
                x => ExecuteExportCommand());
        }
        #region ExportCommand

        /// <summary>
        /// Export works only when ArosObjecctEstimate is also a PropertyChangedAction, because the
        /// target path comes from its PathForExport. For any other estimate object, or for null,
        /// the command does nothing and shows no message.
        /// </summary>
        private void ExecuteExportCommand()
        {
            var pta = ArosObjecctEstimate as PropertyChangedAction;
            if (pta != null)
            {
                Query.ExportPhotoEstimate(ArosId, pta.PathForExport, Username, Password);
            }
        }

        #endregion
        #region UnMarkAllCell
        /// <summary>
        /// Clears the marks from every cell through the estimate. With no estimate loaded the call
        /// does nothing.
        /// </summary>
        private void ExecuteUnMarkAllCellCommand()
        {
            if (ArosObjecctEstimate != null)
                ArosObjecctEstimate.ExecuteUnMarkAllCommand();
        }
        #endregion
        #region MarkCellCommand
        
        /// <summary>
        /// Always enabled. The real checks for whether a cell can be marked happen in
        /// ExecuteMarkCellCommand, where a message can be shown to the user.
        /// </summary>
        private bool CanExecuteMarkCellCommand()
        {
            return true;
        }
        // Выделить ячейку
        private void ExecuteMarkCellCommand()
        {
            if (ArosObjecctEstimate==null) return;
            // The cell comes from the current CellPoint. A point with no cell under it makes the
            // command return quietly.
            var cell = ArosObjecctEstimate.GetCellByPoint(CellPoint);
            if (cell == null) return;
            // A cell can be marked only if at least one of its ClearColumns is of type Price or
            // Customer. For example, a cell whose columns are all of other types gives a count of
            // 0, so the user sees the message and nothing is marked.
            if (cell.ClearColumns.Where(i => i.Value == ArosColumnType.Price||i.Value == ArosColumnType.Customer).Count() == 0)
            {
                MessageOpers.ExceptionMessage("Ячейка содержит только производные данные", null);
                return;
            }
            ArosObjecctEstimate.ExecuteMarkCellCommand();
        }
        #endregion
        #region DefaultPrintCommand

        /// <summary>
        /// The print button is enabled only when Query reports a valid template generator for this
        /// ArosId and these credentials. The check is made again each time UpdateAllButtons raises
        /// CanExecuteChanged.
        /// </summary>
        private bool CanExecuteDefaultPrintCommand()
        {
            return Query.IsShetTemplateGeneratorValid(ArosId, Username, Password);
        }

        private void ExecuteDefaultPrintCommand(IWaitDialog dialog)
        {
            // Like export, this needs the estimate to be a PropertyChangedAction to get
            // PathForExport. Otherwise the wait dialog closes without printing anything.
            var pta = ArosObjecctEstimate as PropertyChangedAction;
            if (pta != null)
            {
                Query.ExportShet(ArosId, pta.PathForExport, Username, Password);
            }
        }
        #endregion
        #region AddEstimateObjectCommand
        // добавление сметы 
        private bool CanExecuteAddEstimateObjectCommand()
        {
            if (ArosObjecctEstimate == null || IsReadOnlyMode) return false;
            return true;
        }
        /// <summary>
        /// The call is wrapped in an Action so FuncAction can run it with the given error text,
        /// which names the single-object estimate operation.
        /// </summary>
        private void ExecuteAddEstimateObjectCommand()
        {
            Action action = () =>
            {
                if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteAddEstimateObjectCommand();
            };
            action.FuncAction("Ошибка добавления сметы одного объекта!");
        }
        #endregion
        #region AddEstimateLocalCommand
        // добавление сметы из локальных смет
        private bool CanExecuteAddEstimateLocalCommand()
        {
            if (ArosObjecctEstimate == null || IsReadOnlyMode) return false;
            // Reads the selected index of whichever list is active: the upper list when the
            // estimate's EstimateListUp is true, the lower one otherwise. An index below zero, such
            // as -1 when nothing is selected, disables the command.
            var selectedIndex = ArosObjecctEstimate.EstimateListUp ? SelectedIndexUp : SelectedIndexDown;
            if (selectedIndex < 0) return false;
            return true;
        }
        private void ExecuteAddEstimateLocalCommand()
        {
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteAddEstimateLocalCommand();
        }
        #endregion
        #region HideEstimateListCommand
        // отображение/скрытие списка ресурсов
        private void ExecuteHideEstimateListCommand()
        {
            // Flips EstimateListUp on the estimate. This also changes which selected index
            // CanExecuteAddEstimateLocalCommand reads.
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.EstimateListUp =!ArosObjecctEstimate.EstimateListUp;
        }
        /// <summary>
        /// Collapsed both when no estimate is loaded and when EstimateListVisible is anything other
        /// than true. It is Visible only when an estimate exists and reports the list as visible.
        /// </summary>
        public Visibility HideEstimateListVisibility
        {
            get
            {
                return ArosObjecctEstimate == null
                           ? Visibility.Collapsed
                           : ArosObjecctEstimate.EstimateListVisible != true
                                 ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        #endregion
        #region RedoCommand

        /// <summary>
        /// Enabled only when an estimate exists and its RedoVisible flag is set. The inner null
        /// check repeats the outer one, so the result is false whenever the estimate is null.
        /// </summary>
        private bool CanExecuteRedoCommand()
        {
            var result = ArosObjecctEstimate != null;
            if (result)
            {
                if (ArosObjecctEstimate != null) result = ArosObjecctEstimate.RedoVisible;
            }
            return result;
        }
        private void ExecuteRedoCommand()
        {
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteRedoCommand();
        }
        #endregion
        #region UndoCommand

        /// <summary>
        /// Same rule as redo, but based on UndoVisible. Both buttons are refreshed together by
        /// UpdateUndoRedo.
        /// </summary>
        private bool CanExecuteUndoCommand()
        {
            var result = ArosObjecctEstimate != null;
            if (result)
            {
                if (ArosObjecctEstimate != null) result = ArosObjecctEstimate.UndoVisible;
            }
            return result;
        }
        private void ExecuteUndoCommand()
        {
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteUndoCommand();
        }
        #endregion
        #region WordWrapCommand

        private bool CanExecuteWordWrapCommand()
        {
            return ArosObjecctEstimate != null;
        }
        // перенос по словам
        private void ExecuteWordWrapCommand()
        {
            // The wait dialog is passed to the estimate so the re-layout can run while progress is
            // shown to the user.
            DispatcherDispose.ShowWaitDialog("Подождите", "идет изменение свойств сметы",
                i =>
                {
                    if (ArosObjecctEstimate != null)
                    {
                        // The global RowWrapColumn setting is flipped before the estimate
                        // re-applies wrapping, so the estimate reads the new value. Running the
                        // command twice brings back the original setting.
                        MyConfig.Default.RowWrapColumn = !MyConfig.Default.RowWrapColumn;
                        ArosObjecctEstimate.ExecuteWordWrapCommand(i);
                    }
                });
        }
        #endregion
        #region DeleteCommand

        /// <summary>
        /// Edit, copy and delete share one rule (and are refused in read-only mode, as are the adds
        /// and the algorithms' totals). The cell value at CellPoint must exist and carry
        /// an Entity, and that Entity must not be a DAval, so cells without an entity or holding a
        /// DAval disable all three commands.
        /// </summary>
        private bool CanExecuteDeleteCommand()
        {
            var result = ArosObjecctEstimate != null && !IsReadOnlyMode;
            if (result)
            {
                var cellValue = ArosObjecctEstimate.GetCellValueByPoint(CellPoint);
                result = cellValue != null && cellValue.Entity != null && (!(cellValue.Entity is DAval));
            }
            return result;
        }
        // удаление
        private void ExecuteDeleteCommand()
        {
            if (ArosObjecctEstimate != null)
            {
                // ModalShowDelete shows the delete dialog for the row at CellPoint. When it
                // returns true, the user is asked to refresh the input results. When it returns
                // false, no message is shown.
                if (ArosObjecctEstimate.ModalShowDelete(CellPoint))
                    MessageOpers.WarningMessage("Пожалуйста, обновите результаты ввода!");
            }
        }
        #endregion
        #region DoubleCommand

        private bool CanExecuteDoubleCommand()
        {
            var result = ArosObjecctEstimate != null && !IsReadOnlyMode;
            if (result)
            {
                var cellValue = ArosObjecctEstimate.GetCellValueByPoint(CellPoint);
                result = cellValue != null && cellValue.Entity != null && (!(cellValue.Entity is DAval));
            }
            return result;
        }
        // копирование
        private void ExecuteDoubleCommand()
        {
            // Copies the row under CellPoint. The estimate gets the point itself, so the row
            // chosen here is the one the can-execute check looked at.
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteDoubleCommand(CellPoint);
        }
        #endregion
        #region EditCommand

        private bool CanExecuteEditCommand()
        {
            var result = ArosObjecctEstimate != null && !IsReadOnlyMode;
            if (result)
            {
                var cellValue = ArosObjecctEstimate.GetCellValueByPoint(CellPoint);
                result = cellValue != null && cellValue.Entity != null && (!(cellValue.Entity is DAval));
            }
            return result;
        }
        //Редактирование
        private void ExecuteEditCommand()
        {
            // Opens editing for the entity at CellPoint under the same non-DAval rule as copy and
            // delete.
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteEditCommand(CellPoint);
        }
        #endregion
        #region AddEndingCommand

        /// <summary>
        /// Tied to AddReturnSumVisibility, so the command is enabled exactly when its bound button
        /// is shown, that is, when the estimate's AddFinisVisibility is true.
        /// </summary>
        private bool CanExecuteAddEndingCommand()
        {
            var result = ArosObjecctEstimate != null;
            if (result) result = AddReturnSumVisibility == Visibility.Visible;
            return result;
        }

        //Завершение
        private void ExecuteAddEndingCommand()
        {
            if (ArosObjecctEstimate != null)
            {
                // The closing-totals command is carried out by the estimate's return-sum
                // operation.
                ArosObjecctEstimate.ExecuteAddReturnSumCommand();
            }
        }
        /// <summary>
        /// Collapsed when no estimate is loaded or when AddFinisVisibility is not true.
        /// </summary>
        public Visibility AddReturnSumVisibility
        {
            get
            {
                return ArosObjecctEstimate == null ? Visibility.Collapsed :
                    ArosObjecctEstimate.AddFinisVisibility == true ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #endregion
        #region AddCoefficientCommand

        /// <summary>
        /// Follows AddCalcLineVisibility in the same way, so the coefficient button is enabled only
        /// while the estimate allows a calculation line.
        /// </summary>
        private bool CanExecuteAddCoefficientCommand()
        {
            var result = ArosObjecctEstimate != null;
            if (result) result = AddCalcLineVisibility == Visibility.Visible;
            return result;
        }



        //Создание коэффициента
        private void ExecuteAddCoefficientCommand()
        {
            if (ArosObjecctEstimate != null)
            {
                // A coefficient is added to the estimate as a calculation line.
                ArosObjecctEstimate.ExecuteAddCalcLineCommand();
            }
        }
        public Visibility AddCalcLineVisibility
        {
            get
            {
                return ArosObjecctEstimate == null ? Visibility.Collapsed :
                    ArosObjecctEstimate.AddCalcLineVisibility == true ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #endregion
        #region AddEstimateCommand
        // добавление сметы
        private bool CanExecuteAddEstimateCommand()
        {
            return ArosObjecctEstimate != null && !IsReadOnlyMode;
        }
        private void ExecuteAddEstimateCommand()
        {
            // Adding an existing estimate is done by the estimate's ExecuteAddActCommand.
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteAddActCommand();
        }
        #endregion
        #region AddNewEstimateCommand
        // создание сметы
        private bool CanExecuteAddNewEstimateCommand()
        {
            return ArosObjecctEstimate != null && !IsReadOnlyMode;
        }
        private void ExecuteAddNewEstimateCommand()
        {
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteAddNewEstimateCommand();
        }
        #endregion
        #region AddSectionCommand
        // создание раздела
        private bool CanExecuteAddSectionCommand()
        {
            return ArosObjecctEstimate != null && !IsReadOnlyMode;
        }
        private void ExecuteAddSectionCommand()
        {
            if (ArosObjecctEstimate != null) ArosObjecctEstimate.ExecuteAddSectionCommand();
        }
        #endregion
        #region OpenAlgorithmsDialogCommand
        private bool CanExecuteOpenAlgorithmsDialogCommand()
        {
            return !IsReadOnlyMode;
        }

        /// <summary>
        /// The algorithms dialog is not in the repository: the estimate's totals are summed again.
        /// </summary>
        private void ExecuteOpenAlgorithmsDialogCommand()
        {
            (ArosObjecctEstimate as CompositeEstimateGrid)?.Recalculate();
        }
        #endregion

        #region Свойства
        #region OpenAlgorithmsDialogCommand

        // Открыть форму Алгоритмы
        public ICommand OpenAlgorithmsDialogCommand { get; set; }
        #endregion
        #region AddSectionCommand

        public AbstractCommand AddSectionCommand { get; set; }
        #endregion
        #region AddNewEstimateCommand

        public AbstractCommand AddNewEstimateCommand { get; set; }
        #endregion
        #region AddEstimateCommand

        public AbstractCommand AddEstimateCommand { get; set; }
        #endregion
        #region AddEstimateLocalCommand

        public AbstractCommand AddEstimateLocalCommand { get; set; }
        #endregion
        #region AddEstimateObjectCommand

        public AbstractCommand AddEstimateObjectCommand { get; set; }
        #endregion
        #region AddCoefficientCommand

        public AbstractCommand AddCoefficientCommand { get; set; }
        #endregion
        #region AddEndingCommand

        public AbstractCommand AddEndingCommand { get; set; }
        #endregion
        #region EditCommand

        public AbstractCommand EditCommand { get; set; }
        #endregion
        #region DoubleCommand

        public AbstractCommand DoubleCommand { get; set; }
        #endregion
        #region DeleteCommand

        public AbstractCommand DeleteCommand { get; set; }
        #endregion
        #region UndoCommand

        public AbstractCommand UndoCommand { get; set; }
        #endregion
        #region RedoCommand

        public AbstractCommand RedoCommand { get; set; }
        #endregion
        #region WordWrapCommand

        public AbstractCommand WordWrapCommand { get; set; }
        #endregion
        #region HideEstimateListCommand

        public AbstractCommand HideEstimateListCommand { get; set; }

        #endregion
        #region DefaultPrintCommand

        public AbstractCommand DefaultPrintCommand { get; set; }
        #endregion
        #region MarkCellCommand
        public AbstractCommand MarkCellCommand { get; set; }
        #endregion
        #region UnMarkAllCellCommand
        public AbstractCommand UnMarkAllCellCommand { get; set; }
        #endregion
        #region ExportCommand
        public AbstractCommand ExportCommand { get; set; }
        #endregion
        #endregion

        #region UpdateButtons

        #region Undo/Redo
        /// <summary>
        /// Refreshes only undo and redo. UpdateAllButtons does not include these two commands, so
        /// they depend on this method.
        /// </summary>
        private void UpdateUndoRedo()
        {
            RedoCommand.RaiseCanExecuteChanged();
            UndoCommand.RaiseCanExecuteChanged();
        }
        #endregion
        /// <summary>
        /// Re-queries the can-execute state of every context-dependent command after the selection
        /// or layout changes. It then calls the base refresh and, last, NotificationManager.NotifySetAllProperties
        /// so bound properties are read again.
        /// </summary>
        protected override void UpdateAllButtons()
        {
            AddNewEstimateCommand.RaiseCanExecuteChanged();
            AddEstimateCommand.RaiseCanExecuteChanged();
            AddEstimateLocalCommand.RaiseCanExecuteChanged();
            AddEstimateObjectCommand.RaiseCanExecuteChanged();
            AddCoefficientCommand.RaiseCanExecuteChanged();
            AddEndingCommand.RaiseCanExecuteChanged();
            DoubleCommand.RaiseCanExecuteChanged();
            DeleteCommand.RaiseCanExecuteChanged();
            EditCommand.RaiseCanExecuteChanged();
            AddSectionCommand.RaiseCanExecuteChanged();
            WordWrapCommand.RaiseCanExecuteChanged();
            DefaultPrintCommand.RaiseCanExecuteChanged();
            MarkCellCommand.RaiseCanExecuteChanged();

            base.UpdateAllButtons();
            NotificationManager.NotifySetAllProperties();
        }
        #endregion

        #region ShetTemplates
        /// <summary>
        /// Each read rebuilds the whole menu from Query after forcing a garbage collection, so the
        /// menu reflects the templates as they are at that moment and not a cached list.
        /// </summary>
        public IEnumerable<VmMenuItem> PrintTemplates
        {
            get
            {
                GC.Collect();
                return MakePrintMenu();
            }
        }
        /// <summary>
        /// Returns null when there is no server or it has no Tag, so that menu item has no icon.
        /// Otherwise the Tag is lower-cased before IconOfName looks up the matching image, which is
        /// shown as a 24 by 24 icon.
        /// </summary>
        private static Image GetIcon(ViewApplication server)
        {
            if (server == null || server.Tag == null) return null;
            return new Image
            {
                Width = 24,
                Height = 24,
                Stretch = Stretch.Fill,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Source = DescriptTemplates.IconOfName(server.Tag.ToLower())
            };
        }
        public List<VmMenuItem> MakePrintMenu()
        {
            // Each template becomes one menu item. Its Param is an object array whose first
            // element is the TemplateId, and Execute reads that id. Running an item wraps Execute
            // in a wait dialog, and every item gets the same NameToWpf value, PrintItemLine.
            return Query.GetShetTemplates(ArosId, CurrentExecutor.BossName, CurrentExecutor.BossPost, Username, Password).Select(i =>
                new VmMenuItem(i.NameTemplate,
                    param => DispatcherDispose.ShowWaitDialog("Печать...", "по шаблону", d => Execute(param as VmMenuItem, d)),
                    param => CanExecute(param as VmMenuItem),
                    new object[] { i.TemplateId }) { NameToWpf = ArosConst.PrintItemLine, Icon = GetIcon(i) }).ToList();
        }

        /// <summary>
        /// Every template item is enabled. Availability problems come to light only inside Execute,
        /// as dialogs or exceptions.
        /// </summary>
        private bool CanExecute(VmMenuItem vmMenuItem)
        {
            return true;
        }

        private void Execute(VmMenuItem vmMenuItem, IWaitDialog dialog)
        {
            object[] vh = null;
            // Param has to be the object array built in MakePrintMenu. Its first element is read
            // as the template id.
            Action<object> action = g => vh = g as object[];
            action(vmMenuItem.Param);
            // If the first element is not an int, tt is null and the item does nothing.
            var tt = vh[0] as int?;
            if (tt != null)
            {
                var pta = ArosObjecctEstimate as PropertyChangedAction;
                if (pta != null)
                {
                    // Chooses the region for standard prints. When ArosId is negative and
                    // LineNumeration is off, the user picks one from Query.GetRegions in a select
                    // dialog titled with prefix, SelectRegionCoordinalType and suffix. Otherwise
                    // SelectedRegion is used, or CurrentRegion when that is null.
                    Func<string, string, string> getRegionName =
                        (prefix, surfix) => ArosId < 0 && !LineNumeration
                            ? dialog.
                                  ShowSelectDialog(prefix + ArosConst.SelectRegionCoordinalType + surfix,
                                      Query.GetRegions(ArosId, Username, Password),
                                      "Выбор Региональных",
                                      "показателей сметы", "Текущие")
                            : SelectedRegion ?? ArosConst.CurrentRegion;
                    // The template list is fetched again and searched by id. If no template
                    // matches, an exception naming the id stops the print.
                    var rfe = Query.GetShetTemplates(ArosId, CurrentExecutor.BossName,
                            CurrentExecutor.BossPost, Username, Password).FirstOrDefault(
                            i => i.TemplateId == tt);
                    object[] ag = null;
                    if (rfe != null)
                    {
                        // Range selection is skipped only for templates that are both Personal and
                        // TrialEstimate. Of the rest, Mechanism templates ask for a region type
                        // range, and its first two elements are later passed as ints. For example,
                        // a Std template leaves ag null, while a Mechanism template fills it from
                        // the dialog.
                        if (rfe.TypeKindUsingGrunt != (int)ArosKindUsingGrunt.Personal ||
                            rfe.TypeScopeUsingGrunt != (int)ArosScopeUsingGrunt.TrialEstimate)
                        {
                            if (rfe.TypeKindUsingGrunt == (int)ArosKindUsingGrunt.Mechanism)
                            {
                                ag = dialog.
                                    ShowSelectRangeDialog(ArosConst.SelectRegionTypeTitle,
                                        Query.GetShetRegionTypesChanged(ArosId,
                                            LineNumeration, SelectedRegion, SelectedRegionType));
                            }
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("Шаблон печати с идентификатором {0} не найдем", tt));
                    }
                    string regionName = null;
                    ArosShetPointingData[] shetPointingDatas = null;
                    // Templates of kind Std or SourceData need a region name, which the
                    // getRegionName rule supplies.
                    if (rfe.TypeKindUsingGrunt == (int)ArosKindUsingGrunt.Std ||
                        rfe.TypeKindUsingGrunt == (int)ArosKindUsingGrunt.SourceData)
                    {
                        regionName = getRegionName(ArosConst.ExportEstimateShetRegion, ArosConst.Colient);
                    }
                    else if (rfe.TypeKindUsingGrunt == (int)ArosKindUsingGrunt.Personal &&
                        rfe.TypeScopeUsingGrunt == (int)ArosScopeUsingGrunt.FilledSourceData)
                    {
                        // Personal templates with FilledSourceData are counted first. A null count
                        // means the object has nothing to print and raises an exception. A count
                        // above ArosMaxRecordsPrint.Level5000 raises the limit exception. Only a
                        // count within the limit loads the records through
                        // ShetDataExportCallClaim. For example, a count of null stops the print
                        // before any query for data runs.
                        int? count = Query.CountShetDataExportExcelTemplateEx((int)tt, ArosId,
                            ArosConst.BasePath, CurrentExecutor.BossName,
                            CurrentExecutor.BossPost, SelectedRegion??ArosConst.CurrentRegion, Username, Password);
                        if (count != null)
                        {
                            if (count <= (int)ArosMaxRecordsPrint.Level5000)
                            {
                                shetPointingDatas = Query.ShetDataExportCallClaim((int)tt, ArosId, ArosConst.BasePath,
                                    CurrentExecutor.BossName, CurrentExecutor.BossPost, SelectedRegion??ArosConst.CurrentRegion, Username, Password);
                            }
                            else
                                throw new Exception("На данный момент либо выбран неверный регион, либо количество выбранных записей для печати\n" +
                                    "превышает допустимый лимит (5 000 записей).\nПожалуйста уточните параметры поиска и/или поменяйте регион.");

                        }
                        else
                            throw new Exception("Выбранный объект сметы не содержит данных,\nподлежащих печати.");
                    }
                    // ExportShet receives the template id, the export path, the region name, and
                    // the first two elements of ag as nullable ints. Both are null when no range
                    // was chosen, as for Std templates. The delegate is run once, straight after
                    // it is built.
                    Action<string, string, ArosShetPointingData[]> query =
                        (p1, p2, p3) => Query.ExportShet((int) tt, pta.PathForExport, regionName, ag == null ? null : (int?)ag[0],
                            ag == null ? null : (int?)ag[1], Username, Password);
                    query(null, null, null);
                }
            }
        }
        #endregion
    }


}
