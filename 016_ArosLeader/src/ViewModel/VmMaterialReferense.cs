/*
 * Drives a docked view over a materials reference book that is shown as a code tree, so that the
 * materials can be edited in place. Almost every command reads the selected node's Id through
 * codeTreeView.Control, the code tree over 009's M_PATH. It then confirms with the user, writes
 * through that tree (the prefix and short-name commands through the Aros database helpers, on the
 * tables of another base, refused where they are missing) and ends with UpdateTreeView so the tree
 * shows the new data. The commands that change names or
 * delete rows first run the same ErrorShow check and may cancel by throwing
 * OperationCanceledException. Tree control events come back in through the ControlOn handlers.
 * Zone selection is kept in EstimateZone and CurrentZone.
 */
using BelsaTia.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using ArosCommon;
using CaltabexCommonWpf;
using CaltabexCommonWpf.Commands;
using ArosCore;
using VelraTro;
using ZalviRix;
using ArosLeader.Event;
using ArosLeader.View.Reference;
using ElneRa;
using DefVedControls;

namespace ArosLeader.ViewModel
{
    public partial class VmMaterialReferense : VmCaltabexMarkableViewConnector, IVmDockMaterialReferense, IInsertableReference
    {
        /// <summary>
        /// Made by the dock window creator; InitCommands makes the commands.
        /// </summary>
        public VmMaterialReferense(IVmDockRootWindow root)
            : base(root)
        {
            Title = "Материалы";
            DragBuffer = root.DragBuffer;
            InitCommands();
            // The materials of 009's M_PATH, in the code tree the screen shows, which fills the drag buffer.
            codeTreeView.Control = Tree = new ArosLeader.SprTreeView.PathTreeControl("M_PATH") { DragBuffer = DragBuffer };
            HostControl(Tree);
        }

        /// <summary>
        /// Always null, so the dock shows no icon for this view.
        /// </summary>
        public ImageSource Icon => null;

        /// <summary>
        /// Handles the tree control's drag-array event by raising InsertByDragArray with this view
        /// model as sender and empty arguments, the same way OnInsertByDragArray does.
        /// </summary>
        private void ControlOnDragArrayCreated(object sender, EventArgs eventArgs)
        {
            InsertByDragArray?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With no stored zone index the first zone is taken. Otherwise ElementAtOrDefault picks
        /// the zone by position and gives null when the index is out of range. For example, with
        /// three zones and EstimateZone 5, CurrentZone becomes null.
        /// </summary>
        private void LoadZone()
        {
            CurrentZone = EstimateZone == null
                ? Zones.FirstOrDefault()
                : Zones.ElementAtOrDefault(EstimateZone.Value);
        }

        /// <summary>
        /// Both arguments are optional and work independently. A null id leaves the tree selection
        /// as it is, and a null estimateZone leaves the zone as it is.
        /// </summary>
        public void UpdatePosition(Guid? id = null, int? estimateZone = null)
        {
            // The null-conditional call makes the selection a no-op while the tree control is not
            // yet created.
            if (id != null)
                codeTreeView.Control?.SelectByNodeId((Guid)id);

            if (estimateZone != null)
            {
                // The index is stored before LoadZone runs, because LoadZone reads EstimateZone
                // rather than the argument.
                EstimateZone = estimateZone;
                LoadZone();
            }
        }

        /// <summary>
        /// Opens the technical part for the row selected in the tree as a modal window. The
        /// close-maintenance event is published first. Then the shared ExternalSetting singleton is
        /// filled in, and only after that is the TechPart view created, because CreateInstance is
        /// given ExternalSetting.Instance and so sees whatever values are set at that moment.
        /// </summary>
        private void ControlOnTechnicalPartOpen(object sender, TechnicalPartOpenEventArgs technicalPartOpenEventArgs)
        {
            EventAggregator.Event<EventCloseMaintenanceApp, DataEventCloseMaintenanceApp>
                .Publish(new DataEventCloseMaintenanceApp());
            // The event carries only the technical part's root, so the row id is the selected node's.
            var id = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
            ExternalSetting.Instance.CodeParametrId = 1;
            ExternalSetting.Instance.RowId = id;

            // Loads the View_TechPart type from ArosTech.dll by name and returns a key, which is
            // then used to call that type's static SetDataContext to get the window.
            var guid = SettingsManager.CreateInstance("ArosTech.dll", "TechPart",
                "View.View_TechPart", ExternalSetting.Instance);
            var window = (Window)SettingsManager.InvokeStaticMethod(guid, "SetDataContext");
            // The static DialogWindow.owner is pointed at the new window before ShowDialog blocks,
            // so dialogs opened from the technical part are owned by it.
            DialogWindow.owner = window;
            window.ShowDialog();
        }

        /// <summary>
        /// Forwards to UpdateAllButtons, whose override in this class has an empty body.
        /// </summary>
        private void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
            UpdateAllButtons();
        }

        /// <summary>
        /// Zone index last passed to UpdatePosition, with null meaning the first zone is used;
        /// LoadZone reads it.
        /// </summary>
        private int? EstimateZone { get; set; }

        /// <summary>
        /// The root's drag buffer, shared by every reference; the code tree fills it.
        /// </summary>
        public ICaltabexDragable DragBuffer { get; }

        public event EventHandler InsertByDragArray;

        /// <summary>
        /// Defaults to true. InsertRecordFromDragArrayVisibility reads it on every access.
        /// </summary>
        public bool InsertVisible { get; set; } = true;

        public Visibility InsertRecordFromDragArrayVisibility =>
            InsertVisible ? Visibility.Visible : Visibility.Collapsed;

        protected void OnInsertByDragArray()
        {
            InsertByDragArray?.Invoke(this, EventArgs.Empty);
        }

        protected override void CaltabexViewDispose()
        {
            Tree.Dispose();
        }

        protected override void CaltabexViewSelectCurrentCell()
        {
            Tree.Focus();
        }

        public IEnumerable<ZoneItem> Zones => zones;

        public ZoneItem CurrentZone { get; set; }

        /// <summary>
        /// The tree view is closed first, and then the subscriptions to the close-maintenance event
        /// are cleared.
        /// </summary>
        protected override void OnClose()
        {
            codeTreeView.Close();
            EventAggregator.Event<EventCloseMaintenanceApp, DataEventCloseMaintenanceApp>.UnsubscribeAll();
        }

        private void InitCommands()
        {
            InsertRecordFromDragArrayCommand = new AbstractCommand("InsertRecordFromDragArrayCommand", o => ExecuteInsertRecordFromDragArrayCommand(), o => CanExecuteInsertRecordFromDragArrayCommand());
            ImportArosw2000Command = new AbstractCommand("ImportArosw2000Command", o => ExecuteImportArosw2000Command(), o => CanExecuteImportArosw2000Command());
            HideShowTreeCommand = new AbstractCommand("HideShowTreeCommand", o => ExecuteHideShowTreeCommand(), o => CanExecuteHideShowTreeCommand());
            TechnicalPartCommand = new AbstractCommand("TechnicalPartCommand", o => ExecuteTechnicalPartCommand(), o => CanExecuteTechnicalPartCommand());
            CreateCodificatorRootCommand = new AbstractCommand("CreateCodificatorRootCommand", o => ExecuteCreateCodificatorRootCommand(), o => CanExecuteCreateCodificatorRootCommand());
            CopyNameToFullNameRootCommand = new AbstractCommand("CopyNameToFullNameRootCommand", o => ExecuteCopyNameToFullNameRootCommand(), o => CanExecuteCopyNameToFullNameRootCommand());
            PrefixRootCommand = new AbstractCommand("PrefixRootCommand", o => ExecutePrefixRootCommand(), o => CanExecutePrefixRootCommand());
            FindCommand = new AbstractCommand("FindCommand", o => ExecuteFindCommand());
            MultiLineShortNameCommand = new AbstractCommand("MultiLineShortNameCommand", o => ExecuteMultiLineShortNameCommand());
            ShortNameCommand = new AbstractCommand("ShortNameCommand", o => ExecuteShortNameCommand());
            FullNameCommand = new AbstractCommand("FullNameCommand", o => ExecuteFullNameCommand());
            DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
            DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
            AddItemCommand = new AbstractCommand("AddItemCommand", o => ExecuteAddItemCommand(), o => CanExecuteAddItemCommand());
            AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
            RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
            UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
            EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
            UpCommand = new AbstractCommand("UpCommand", o => ExecuteUpCommand(), o => CanExecuteUpCommand());
        }

        private bool CanExecuteInsertRecordFromDragArrayCommand() => true;

        /// <summary>
        /// Raises InsertByDragArray for whoever handles the insert; the record itself is not
        /// inserted here.
        /// </summary>
        private void ExecuteInsertRecordFromDragArrayCommand()
        {
            OnInsertByDragArray();
        }

        private bool CanExecuteImportArosw2000Command() => true;

        /// <summary>
        /// Publishes the close-maintenance event before the import, as the technical-part opener
        /// does. It then passes the selected node's Id, which is null when nothing is selected, to
        /// the plugin import.
        /// </summary>
        private void ExecuteImportArosw2000Command()
        {
            EventAggregator.Event<EventCloseMaintenanceApp, DataEventCloseMaintenanceApp>
                .Publish(new DataEventCloseMaintenanceApp());

            PlugIn.BarrelPlugin<string>.ImportArosw2000(
                codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe));
        }

        private bool CanExecuteHideShowTreeCommand() => true;

        /// <summary>
        /// IsTreeZone accepts every zone, so firstZone is always the first zone, and First throws
        /// when Zones is empty. When the current zone is not the first, it switches to the first.
        /// When the first is current, it switches to the last zone that differs from it. With zones
        /// A, B, C and current A, the result is C; with current B or C, the result is A.
        /// </summary>
        private void ExecuteHideShowTreeCommand()
        {
            var firstZone = Zones.First(i => IsTreeZone(i));
            CurrentZone = firstZone != CurrentZone ? firstZone : Zones.Last(i => i != CurrentZone);
            Tree.HideShowTree();
        }

        private bool CanExecuteTechnicalPartCommand() => true;

        /// <summary>
        /// Returns quietly with no selection. Otherwise the selected node's ParentId is read
        /// through dynamic, resolved at run time, unboxed to Guid and passed to UpdateTreeView.
        /// </summary>
        private void ExecuteTechnicalPartCommand()
        {
            if (codeTreeView.Control.SelectedItem == null)
                return;
            var id = (Guid)((dynamic)codeTreeView.Control.SelectedItem).ParentId;
            UpdateTreeView(id);
        }

        private bool CanExecuteCreateCodificatorRootCommand() => true;

        private void ExecuteCreateCodificatorRootCommand()
        {
            var res = codeTreeView.Control.GetSelectValue<Guid?>("FullName", AdresSpr.Spr_Pipe);
            Refuse("Создание корня из кодификатора не подключено: связь материалов с кодификатором не описана.");
        }

        private bool CanExecuteCopyNameToFullNameRootCommand() => true;

        /// <summary>
        /// Rebuilds full names from names for the selected node and the nodes under it.
        /// </summary>
        private void ExecuteCopyNameToFullNameRootCommand()
        {
            // Messages are cleared first so that the error list shows only what this check finds.
            // StartErrorShow gets the refbook name for both of its name arguments and reports
            // through iDs the documents involved. Their document strings are deduplicated, joined
            // one per line and shown with a prompt to continue. IsTrueReturn, acting on the dialog
            // result, decides whether the action that throws OperationCanceledException runs and
            // so aborts the command.
            errorshow.ErrorMessages.Clear();
            if (ErrorShow.StartErrorShow("Спр_Материалы", "Спр_Материалы", true, out var iDs))
            {
                errorshow.ErrorMessages.AddRange(
                    "В документах\n" + errorshow.MakeDocString(iDs).Distinct().JoinStrings("\n"));
                ErrorShowWindow
                        .ErrorShowWindowShow(new ErrorShowWindow(
                            new ErrorShowWindowVm(errorshow).ErrorMessagesStr + "\nПродолжить?"), "Внимание!")
                        .DialogResult
                    .IsTrueReturn(() => throw new OperationCanceledException());
            }

            // The selection is read only after the check, so the Id taken is that of the node
            // selected when the command goes on.
            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
            if (OldTree)
                // The generic ExecuteStoredProcedure wrapper is given the procedure name in the SQL
                // text and receives the node id and the refbook name as parameters.
                ArosDbExtention.ExecuteNoneQuery("EXEC [dbo].[ExecuteStoredProcedure] @procedureName = 'NameToFullNameSpr'",
                    ("@id", pId.ToString()), ("@refbookName", "Спр_Материалы"));
            else
                Tree.CopyNameToFullName(pId);
            (sender: this, "ok").OpenMessageWindow("ОБНОВЛЕНИЕ ПОЛНЫХ НАИМЕНОВАНИЙ     ", type: MessageType.Info);
            // Reloads the tree and reselects the node whose names were rebuilt.
            UpdateTreeView(pId);
        }

        private bool CanExecutePrefixRootCommand() => true;

        /// <summary>
        /// Edits the three prefix links of the selected node and saves them. The same ErrorShow
        /// confirmation as in the other name commands runs first.
        /// </summary>
        private void ExecutePrefixRootCommand()
        {
            errorshow.ErrorMessages.Clear();
            if (ErrorShow.StartErrorShow("Спр_Материалы", "Спр_Материалы", true, out var iDs))
            {
                errorshow.ErrorMessages.AddRange(
                    "В документах\n" + errorshow.MakeDocString(iDs).Distinct().JoinStrings("\n"));
                ErrorShowWindow
                        .ErrorShowWindowShow(new ErrorShowWindow(
                            new ErrorShowWindowVm(errorshow).ErrorMessagesStr + "\nПродолжить?"), "Внимание!")
                        .DialogResult
                    .IsTrueReturn(() => throw new OperationCanceledException());
            }

            if (PrefixesMissing())
                return;
            // The current prefix ids are read so the editor opens with the existing values already
            // chosen.
            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
            Guid? prefr = codeTreeView.Control.GetSelectValue<Guid?>("PrefixId", AdresSpr.Spr_Pipe);
            Guid? parentf = codeTreeView.Control.GetSelectValue<Guid?>("FullNamePrefixId", AdresSpr.Spr_Pipe);
            Guid? parents = codeTreeView.Control.GetSelectValue<Guid?>("ShortNamePrefixId", AdresSpr.Spr_Pipe);

            // Each tuple gives a field label, its current id, and the codificator table and column
            // the value is picked from. The category prefix comes from Pref_Category, and both the
            // full-name and short-name prefixes come from Pref_Unit.
            var res = CodificatorEditor.CodificatorEditorShowDialog(this, "Префикс категории"
                , ("Префикс категории", null, prefr, CodificatorKeysStrings.Pref_Category.TableName(),
                    CodificatorKeysStrings.Pref_Category.ColumnName(), "Категория")
                , ("Префикс полного имени", null, parentf, CodificatorKeysStrings.Pref_Unit.TableName(),
                    CodificatorKeysStrings.Pref_Unit.ColumnName(), "Полное имя")
                , ("Префикс краткого имени", null, parents, CodificatorKeysStrings.Pref_Unit.TableName(),
                    CodificatorKeysStrings.Pref_Unit.ColumnName(), "Краткое имя"));

            // Leaves the database untouched when the editor is not confirmed.
            if (res.result == false)
                return;


            // GetValue looks values up by the same labels passed to the editor above, so a label
            // changed in one place must be changed in the other. The three columns of the row with
            // the selected Id are written in one update.
            ArosDbExecutes.ExecRefbookUpdate(AdresSpr.Spr_Pipe, ("Id", pId),
                (nameof(AdresSpr.Spr_Pipe.PrefixId), res.Result.GetValue(null, "Префикс категории")),
                (nameof(AdresSpr.Spr_Pipe.FullNamePrefixId), res.Result.GetValue(null, "Префикс полного имени")),
                (nameof(AdresSpr.Spr_Pipe.ShortNamePrefixId), res.Result.GetValue(null, "Префикс краткого имени")));

            (sender: this, "ok").OpenMessageWindow("ОБНОВЛЕНИЕ ПРЕФИКСОВ     ", type: MessageType.Info);
            // Refreshes the tree with the edited node reselected after the info message.
            UpdateTreeView(pId);
        }

        /// <summary>
        /// Opens the codificator library in clone mode on the third-level root, with LoadFindData
        /// filling it instead of LoadData. After a confirmed dialog, each item in OperatingData is
        /// copied under the parent of the tree's selected item, as in AddItem.
        /// </summary>
        private void ExecuteFindCommand()
        {
            var root = codeTreeView.Control.RootItems.FirstOrDefault()?.Children.FirstOrDefault()?.Children.FirstOrDefault();
            // Without a library (the tree's third level) there is nothing to search: the tree finds a row by code or name.
            if (root == null)
            {
                Tree.Find();
                return;
            }

            CodificatorLibraryView codv = new CodificatorLibraryView(root, CodificatorLibraryMode.Clone, true);

            VmCodificatorLibrary vmCodLibView = (VmCodificatorLibrary)codv.DataContext;
            // The dialog's view model is set up before ShowDialog, so the technical view mode,
            // hash view model, owner window and title are in place when its data loads.
            vmCodLibView.TechnicalViewMode = parameters.TechnicalView;
            vmCodLibView.HashCodeViewModel = HashCodeViewModel;
            vmCodLibView.Owner = App.Current.MainWindow;
            vmCodLibView.Title = $"Добавление материала";
            vmCodLibView.LoadFindData();
            if (codv.ShowDialog() == true)
                foreach (var itm in vmCodLibView.OperatingData)
                {
                    codeTreeView.Control.SelectedItem.Parent.Copy(itm);
                    (sender: this, "ok").OpenMessageWindow(text: "КОПИРОВАНИЕ ЭЛЕМЕНТОВ ИЗ РЕЗЕРВА", type: MessageType.Info);
                    UpdateTreeView();
                }
        }

        /// <summary>
        /// Does the same prefix edit as the prefix command and then rebuilds the multi-line short
        /// name for the node. The procedure call is issued only after the prefix update. Cancelling
        /// the editor skips both steps.
        /// </summary>
        private void ExecuteMultiLineShortNameCommand()
        {
            errorshow.ErrorMessages.Clear();
            if (ErrorShow.StartErrorShow("Спр_Материалы", "Спр_Материалы", true, out var iDs))
            {
                errorshow.ErrorMessages.AddRange(
                    "В документах\n" + errorshow.MakeDocString(iDs).Distinct().JoinStrings("\n"));
                ErrorShowWindow
                        .ErrorShowWindowShow(new ErrorShowWindow(
                            new ErrorShowWindowVm(errorshow).ErrorMessagesStr + "\nПродолжить?"), "Внимание!")
                        .DialogResult
                    .IsTrueReturn(() => throw new OperationCanceledException());
            }

            Tree.ShowNames(false, ArosLeader.LeaderSettings.ShortNameMode.MultiLineShortName);
            if (PrefixesMissing())
                return;
            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
            Guid? prefr = codeTreeView.Control.GetSelectValue<Guid?>("PrefixId", AdresSpr.Spr_Pipe);
            Guid? parentf = codeTreeView.Control.GetSelectValue<Guid?>("FullNamePrefixId", AdresSpr.Spr_Pipe);
            Guid? parents = codeTreeView.Control.GetSelectValue<Guid?>("ShortNamePrefixId", AdresSpr.Spr_Pipe);

            var res = CodificatorEditor.CodificatorEditorShowDialog(this, "Префикс категории"
                , ("Префикс категории", null, prefr, CodificatorKeysStrings.Pref_Category.TableName(),
                    CodificatorKeysStrings.Pref_Category.ColumnName(), "Категория")
                , ("Префикс полного имени", null, parentf, CodificatorKeysStrings.Pref_Unit.TableName(),
                    CodificatorKeysStrings.Pref_Unit.ColumnName(), "Полное имя")
                , ("Префикс краткого имени", null, parents, CodificatorKeysStrings.Pref_Unit.TableName(),
                    CodificatorKeysStrings.Pref_Unit.ColumnName(), "Краткое имя"));

            if (res.result == false)
                return;


            ArosDbExecutes.ExecRefbookUpdate(AdresSpr.Spr_Pipe, ("Id", pId),
                (nameof(AdresSpr.Spr_Pipe.PrefixId), res.Result.GetValue(null, "Префикс категории")),
                (nameof(AdresSpr.Spr_Pipe.FullNamePrefixId), res.Result.GetValue(null, "Префикс полного имени")),
                (nameof(AdresSpr.Spr_Pipe.ShortNamePrefixId), res.Result.GetValue(null, "Префикс краткого имени")));

            // The node id goes in as the @id parameter through the Exec form of dbCommandExt.
            ArosDbExecutes.ExecuteSpr("exec SetMultiLineShortName @id = @id",
                dbCommandExt.Exec(dbDevisor.Exec, ("id", pId)));
            UpdateTreeView(pId);
        }

        /// <summary>
        /// Same flow as the multi-line variant, but after the prefix update it calls SetShortName
        /// for the selected node.
        /// </summary>
        private void ExecuteShortNameCommand()
        {
            errorshow.ErrorMessages.Clear();
            if (ErrorShow.StartErrorShow("Спр_Материалы", "Спр_Материалы", true, out var iDs))
            {
                errorshow.ErrorMessages.AddRange(
                    "В документах\n" + errorshow.MakeDocString(iDs).Distinct().JoinStrings("\n"));
                ErrorShowWindow
                        .ErrorShowWindowShow(new ErrorShowWindow(
                            new ErrorShowWindowVm(errorshow).ErrorMessagesStr + "\nПродолжить?"), "Внимание!")
                        .DialogResult
                    .IsTrueReturn(() => throw new OperationCanceledException());
            }

            Tree.ShowNames(false, ArosLeader.LeaderSettings.ShortNameMode.ShortName);
            if (PrefixesMissing())
                return;
            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
            Guid? prefr = codeTreeView.Control.GetSelectValue<Guid?>("PrefixId", AdresSpr.Spr_Pipe);
            Guid? parentf = codeTreeView.Control.GetSelectValue<Guid?>("FullNamePrefixId", AdresSpr.Spr_Pipe);
            Guid? parents = codeTreeView.Control.GetSelectValue<Guid?>("ShortNamePrefixId", AdresSpr.Spr_Pipe);

            var res = CodificatorEditor.CodificatorEditorShowDialog(this, "Префикс категории"
                , ("Префикс категории", null, prefr, CodificatorKeysStrings.Pref_Category.TableName(),
                    CodificatorKeysStrings.Pref_Category.ColumnName(), "Категория")
                , ("Префикс полного имени", null, parentf, CodificatorKeysStrings.Pref_Unit.TableName(),
                    CodificatorKeysStrings.Pref_Unit.ColumnName(), "Полное имя")
                , ("Префикс краткого имени", null, parents, CodificatorKeysStrings.Pref_Unit.TableName(),
                    CodificatorKeysStrings.Pref_Unit.ColumnName(), "Краткое имя"));

            if (res.result == false)
                return;


            ArosDbExecutes.ExecRefbookUpdate(AdresSpr.Spr_Pipe, ("Id", pId),
                (nameof(AdresSpr.Spr_Pipe.PrefixId), res.Result.GetValue(null, "Префикс категории")),
                (nameof(AdresSpr.Spr_Pipe.FullNamePrefixId), res.Result.GetValue(null, "Префикс полного имени")),
                (nameof(AdresSpr.Spr_Pipe.ShortNamePrefixId), res.Result.GetValue(null, "Префикс краткого имени")));

            ArosDbExecutes.ExecuteSpr("exec SetShortName @id = @id",
                dbCommandExt.Exec(dbDevisor.Exec, ("id", pId)));
            UpdateTreeView(pId);
        }

        /// <summary>
        /// Shows the full names; makes no database change; it reloads the tree and keeps the selected
        /// node selected.
        /// </summary>
        private void ExecuteFullNameCommand()
        {
            Tree.ShowNames(true, ArosLeader.LeaderSettings.ShortNameMode.ShortName);
            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
            UpdateTreeView(pId);
        }

        private bool CanExecuteDoubleCommand() => true;

        /// <summary>
        /// Duplicates the selected record after a yes/no confirmation.
        /// </summary>
        private void ExecuteDoubleCommand()
        {
            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);


            var (taskResult, resultDialog) = MessageWindow.OpenMessageWindow(null,
                MessageSourceType.Vm, type: MessageType.YesNo,
                text: ColorAttributes.Convert($"Копировать запись'{pId}'?"));

            // OpenMessageWindow returns either a task result or a dialog. Whichever one is present
            // decides, and any answer other than true, null included, returns without copying.
            if (taskResult == null)
            {
                var result = resultDialog.DialogResult == true;

                if (result == false)
                    return;
            }
            else
            {
                var result = taskResult.Result == true;

                if (result == false)
                    return;
            }

            if (OldTree)
                // A fresh Guid is made for Data_id on every call. The selected id is passed as both
                // idparent and idchild. The tree is not reloaded afterwards.
                ArosDbExtention.ExecuteScalar<Guid?>(CodificatorCommandBlock.MRPipes_Double,
                    ("Data_id", Guid.NewGuid().ToString("D")), ("idparent", pId.ToString()), ("idchild", pId.ToString()));
            else
                // The copy is written beside the record and chosen in the tree.
                Tree.Double(pId);

        }

        private bool CanExecuteDeleteCommand() => true;

        /// <summary>
        /// Deletes the selected record. The delete dialog must return true first, and then the
        /// ErrorShow check may still cancel.
        /// </summary>
        private void ExecuteDeleteCommand()
        {
            var deleteDialog = new DeleteDialogWindow(this);
            deleteDialog.ShowDialog();

            if (deleteDialog.DialogResult != true) return;

            errorshow.ErrorMessages.Clear();
            if (ErrorShow.StartErrorShow("Спр_Материалы", "Спр_Материалы", true, out var iDs))
            {
                // This message header ends in a colon, unlike the one in the name commands.
                errorshow.ErrorMessages.AddRange("В документах:\n" + errorshow.MakeDocString(iDs).Distinct().JoinStrings("\n"));
                ErrorShowWindow
                        .ErrorShowWindowShow(new ErrorShowWindow(
                            new ErrorShowWindowVm(errorshow).ErrorMessagesStr + "\nПродолжить?"), "Внимание!")
                        .DialogResult
                    .IsTrueReturn(() => throw new OperationCanceledException());
            }

            Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);

            if (OldTree)
            {
                // The MRPipes row is removed first and the code-tree data element second, both keyed
                // by the same selected id.
                ArosDbExtention.ExecuteScalar<Guid?>(CodificatorCommandBlock.MRPipes_Del, ("iddataelement", pId.ToString()));
                ArosDbExtention.ExecuteScalar<Guid?>(CodificatorCommandBlock.CodeTree_Del_Data_Element, ("iddataelement", pId.ToString()));
            }
            else
                // The record and the nodes under it are marked deleted.
                Tree.Delete(pId);

            // Reloads with no id to reselect, since the deleted node no longer exists.
            UpdateTreeView();
        }

        private bool CanExecuteAddItemCommand() => true;

        /// <summary>
        /// Opens the codificator library in clone mode on the same third-level root as Find,
        /// passing true as the third argument, while AddGroup passes false. Every item confirmed in
        /// the dialog is copied under the parent of the tree's selected item.
        /// </summary>
        private void ExecuteAddItemCommand()
        {
            var root = codeTreeView.Control.RootItems.FirstOrDefault()?.Children.FirstOrDefault()?.Children.FirstOrDefault();
            // Without a library (the tree's third level) there is nothing to copy from: the tree asks for the row.
            if (root == null)
            {
                Tree.AddItem();
                return;
            }

            CodificatorLibraryView codv = new CodificatorLibraryView(root, CodificatorLibraryMode.Clone, true);

            VmCodificatorLibrary vmCodLibView = (VmCodificatorLibrary)codv.DataContext;
            vmCodLibView.TechnicalViewMode = parameters.TechnicalView;
            vmCodLibView.HashCodeViewModel = HashCodeViewModel;
            vmCodLibView.Owner = App.Current.MainWindow;
            vmCodLibView.Title = $"Добавление материала";
            vmCodLibView.LoadData();
            if (codv.ShowDialog() == true)
                foreach (var itm in vmCodLibView.OperatingData)
                {
                    // Each item is copied, announced and followed by a full reload before the next
                    // one. SelectedItem is read again on every pass, so the target parent is the
                    // one selected after each reload.
                    codeTreeView.Control.SelectedItem.Parent.Copy(itm);
                    (sender: this, "ok").OpenMessageWindow(text: "КОПИРОВАНИЕ ЭЛЕМЕНТОВ ИЗ РЕЗЕРВА", type: MessageType.Info);
                    UpdateTreeView();
                }
        }

        private bool CanExecuteAddGroupCommand() => true;

        /// <summary>
        /// The same as AddItem except that the library view is built with false as its third
        /// argument.
        /// </summary>
        private void ExecuteAddGroupCommand()
        {
            var root = codeTreeView.Control.RootItems.FirstOrDefault()?.Children.FirstOrDefault()?.Children.FirstOrDefault();
            // Without a library (the tree's third level) there is nothing to copy from: the tree asks for the row.
            if (root == null)
            {
                Tree.AddGroup();
                return;
            }

            CodificatorLibraryView codv = new CodificatorLibraryView(root, CodificatorLibraryMode.Clone, false);

            VmCodificatorLibrary vmCodLibView = (VmCodificatorLibrary)codv.DataContext;
            vmCodLibView.TechnicalViewMode = parameters.TechnicalView;
            vmCodLibView.HashCodeViewModel = HashCodeViewModel;
            vmCodLibView.Owner = App.Current.MainWindow;
            vmCodLibView.Title = $"Добавление материала";
            vmCodLibView.LoadData();
            if (codv.ShowDialog() == true)
                foreach (var itm in vmCodLibView.OperatingData)
                {
                    codeTreeView.Control.SelectedItem.Parent.Copy(itm);
                    (sender: this, "ok").OpenMessageWindow(text: "КОПИРОВАНИЕ ЭЛЕМЕНТОВ ИЗ РЕЗЕРВА", type: MessageType.Info);
                    UpdateTreeView();
                }
        }

        private bool CanExecuteRedoCommand() => true;

        /// <summary>
        /// Writes again the tree's last undone change, shows an info message, then reloads the tree
        /// without reselecting.
        /// </summary>
        private void ExecuteRedoCommand()
        {
            if (OldTree)
            {
                Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
                ArosDbExtention.ExecuteScalar<Guid?>(CodificatorCommandBlock.CodeTree_Redo_Data_Element, ("iddataelement", pId.ToString()));
            }
            else
                Tree.Redo();
            (sender: this, "ok").OpenMessageWindow(text: "ПЕРЕМЕЩЕНИЕ ЭЛЕМЕНТОВ ВПЕРЕД", type: MessageType.Info);
            UpdateTreeView();
        }

        private bool CanExecuteUndoCommand() => true;

        /// <summary>
        /// The mirror of Redo: it writes the rows of the tree's last change back as they were, and
        /// reloads the same way.
        /// </summary>
        private void ExecuteUndoCommand()
        {
            if (OldTree)
            {
                Guid? pId = codeTreeView.Control.GetSelectValue<Guid?>("Id", AdresSpr.Spr_Pipe);
                ArosDbExtention.ExecuteScalar<Guid?>(CodificatorCommandBlock.CodeTree_Undo_Data_Element, ("iddataelement", pId.ToString()));
            }
            else
                Tree.Undo();
            (sender: this, "ok").OpenMessageWindow(text: "ПЕРЕМЕЩЕНИЕ ЭЛЕМЕНТОВ НАЗАД", type: MessageType.Info);
            UpdateTreeView();
        }

        private bool CanExecuteEditCommand() => true;

        /// <summary>
        /// Edits the selected row through the older codificator editor (without its reference
        /// Спр_Материалы, through the tree's dialog). Changes are applied only when the editor returns true, the chosen row's Content cell has non-empty text and the
        /// user confirms.
        /// </summary>
        private void ExecuteEditCommand()
        {
            // The selection is read through dynamic, so Id is resolved at run time from whatever
            // type the selected node has.
            dynamic node = codeTreeView.Control.SelectedItem;
            Guid? pId = node.Id;

            // Without the materials reference to pick the row's values from, the tree's own dialog edits it.
            if (!DaNet25f.Data.SQLTools.Connection.HasTable("Спр_Материалы"))
            {
                Tree.Edit(pId);
                return;
            }

            var res_cod = CodificatorEditor.CodificatorEditorShowDialog_Old("Состав дерева ФОВ"
                , "Спр_Материалы", "Состав дерева ФОВ. Редактировать:", pId.ToString());

            if (res_cod.result == true && res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("Content")].Value.ToString() != "")
            {
                var (taskResult, resultDialog) = MessageWindow.OpenMessageWindow(null,
                    MessageSourceType.Vm, type: MessageType.YesNo,
                    text: ColorAttributes.Convert($"Применить редактирование '{pId}'?"));

                if (taskResult == null)
                {
                    var result = resultDialog.DialogResult == true;

                    if (result == false)
                        return;
                }
                else
                {
                    var result = taskResult.Result == true;

                    if (result == false)
                        return;
                }


                // Writes fourteen columns of the row with the selected Id. Each value is looked up
                // by its column name through FindIndexColumn rather than by position, so the
                // column order in the editor does not matter here.
                ArosDbExecutes.ExecRefbookUpdate(AdresSpr.Spr_Pipe, ("Id", pId),
                    (nameof(AdresSpr.Spr_Pipe.FullName),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("FullName")].Value),
                    (nameof(AdresSpr.Spr_Pipe.CategoryId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("CategoryId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.StatusId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("StatusId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.MarkId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("MarkId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.ProducerId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("ProducerId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.RelevantFrom),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("RelevantFrom")].Value),
                    (nameof(AdresSpr.Spr_Pipe.RelevantTo),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("RelevantTo")].Value),
                    (nameof(AdresSpr.Spr_Pipe.UnitId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("UnitId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.FullNameUnitId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("FullNameUnitId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.ShortNameUnitId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("ShortNameUnitId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.CategoryPipeId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("CategoryPipeId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.FilterId),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("FilterId")].Value),
                    (nameof(AdresSpr.Spr_Pipe.ExtraCharge),
                        res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("ExtraCharge")].Value),
                    (nameof(AdresSpr.Spr_Pipe.Bias), res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("Bias")].Value));
                // After the row update, a change command for this entity's table, the id and the
                // Content cell is recorded under a new Data_id.
                ArosDbExtention.ExecuteScalar<Guid?>(CodificatorCommandBlock.CodeTree_Edit_Data_Element,
                    ("Data_id", Guid.NewGuid().ToString("D")), dbCommandExt.Exec(dbDevisor.Change,
                        ("TableName", AdresSpr.Spr_Pipe.GetEntityName()), ("id", pId.ToString()),
                        ("content", res_cod.Result.SelectedRow.Cells[res_cod.Result.FindIndexColumn("Content")].Value)));
                // The tree reloads with the edited node reselected before the completion message
                // is shown.
                UpdateTreeView(pId);
                (sender: this, "ok").OpenMessageWindow(text: "РЕДАКТИРОВАНИЕ СТРОКИ МАТЕРИАЛОВ ВЫПОЛНЕНО     ", type: MessageType.Info);
            }
            else { return; }
        }

        private bool CanExecuteUpCommand() => true;

        /// <summary>
        /// Only reloads the tree, with no id to reselect.
        /// </summary>
        private void ExecuteUpCommand()
        {
            UpdateTreeView();
        }

        public AbstractCommand InsertRecordFromDragArrayCommand { get; set; }

        public AbstractCommand UpCommand { get; set; }

        public AbstractCommand HideShowTreeCommand { get; set; }

        public AbstractCommand AddGroupCommand { get; set; }

        public AbstractCommand AddItemCommand { get; set; }

        public AbstractCommand TechnicalPartCommand { get; set; }

        public AbstractCommand EditCommand { get; set; }

        public AbstractCommand DeleteCommand { get; set; }

        public AbstractCommand DoubleCommand { get; set; }

        public AbstractCommand UndoCommand { get; set; }

        public AbstractCommand RedoCommand { get; set; }

        public AbstractCommand FindCommand { get; set; }

        public AbstractCommand FullNameCommand { get; set; }

        public AbstractCommand ShortNameCommand { get; set; }

        public AbstractCommand MultiLineShortNameCommand { get; set; }

        public AbstractCommand PrefixRootCommand { get; set; }

        public AbstractCommand CopyNameToFullNameRootCommand { get; set; }

        public AbstractCommand CreateCodificatorRootCommand { get; set; }

        public AbstractCommand ImportArosw2000Command { get; set; }

        public AbstractCommand OtherInfoCommand { get; set; }

        /// <summary>
        /// Every read runs the IsUserAdmin query of UsersAdmins for the current user name and
        /// converts its is_user_admin field. The result is not cached.
        /// </summary>
        private static bool IsAdministrator
        {
            get
            {
                dynamic role = DaNet25f.Data.dbworking.ExecureGetScalar(
                    "UsersAdmins",
                    "IsUserAdmin",
                    ExternalSetting.Instance.UserName);
                return Convert.ToBoolean(role.is_user_admin);
            }
        }

        /// <summary>
        /// Runs the same query and reads the same field as IsAdministrator, so both always give the
        /// same answer at a given moment.
        /// </summary>
        private static bool CanEdit
        {
            get
            {
                dynamic role = DaNet25f.Data.dbworking.ExecureGetScalar(
                    "UsersAdmins",
                    "IsUserAdmin",
                    ExternalSetting.Instance.UserName);
                return Convert.ToBoolean(role.is_user_admin);
            }
        }

        public Visibility AdditionalButtonVisibility => Visibility.Visible;

        /// <summary>
        /// The four add, delete and duplicate visibilities, and the import one after them, show
        /// their buttons only when both checks pass. Each read therefore runs the admin query
        /// twice.
        /// </summary>
        public Visibility AddGroupButtonVisibility =>
            !IsAdministrator || !CanEdit ? Visibility.Collapsed : Visibility.Visible;

        public Visibility AddItemButtonVisibility =>
            !IsAdministrator || !CanEdit ? Visibility.Collapsed : Visibility.Visible;

        public Visibility DeleteButtonVisibility =>
            !IsAdministrator || !CanEdit ? Visibility.Collapsed : Visibility.Visible;

        public Visibility DoubleButtonVisibility =>
            !IsAdministrator || !CanEdit ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// The same rule as the other visibilities, written in the positive form.
        /// </summary>
        public Visibility ImportArosw2000ButtonVisibility =>
            IsAdministrator && CanEdit ? Visibility.Visible : Visibility.Collapsed;


        /// <summary>
        /// These three mode flags all start as true.
        /// </summary>
        public bool FullNameModeSelect { get; set; } = true;

        public bool ShortNameModeSelect { get; set; } = true;

        public bool MultiLineShortNameModeSelect { get; set; } = true;


        protected override void ExecuteUnMarkAllCommand()
        {
            Tree.MarkAll(false);
        }

        protected override void ExecuteMarkAllCommand()
        {
            Tree.MarkAll(true);
        }

        protected override void ExecuteMarkOneCommand()
        {
            Tree.MarkOne();
        }

        protected override void UpdateAllButtons()
        {
        }

        /// <summary>
        /// Starts as true; only this class or a derived one can change it.
        /// </summary>
        public override bool CanLock { get; protected set; } = true;

        /// <summary>
        /// Accepts every zone, so in HideShowTree the first zone always counts as the tree zone.
        /// </summary>
        private bool IsTreeZone(ZoneItem i)
        {
            return true;
        }
    }
}
