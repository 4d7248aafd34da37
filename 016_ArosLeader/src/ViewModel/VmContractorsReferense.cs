/*
 * Drives a reference-book view as a markable view whose toolbar commands forward to the inherited
 * entityControl, which does the actual adding, editing, deleting, copying, pasting, marking, undo
 * and redo. InitCommands builds the short-name radio pair, copy, paste, export and import commands
 * and registers them in CommandGroup; the radio pair reads shortNameMode at that moment, so the
 * mode must already be set. Each CanExecute method gates its action on entityControl being in
 * DefaultMode and, for item-level actions, on a current item and the control's permission
 * callbacks. Actions that change marks or rows call UpdateAllButtons afterwards, and
 * CaltabexViewDispose releases the controls, detaches handlers and clears the shared collections.
 */
#region

using BelsaTia.ViewModel;
using System;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CaltabexCommonWpf.Commands;
using BrisaZo;
using ArosLeader.LeaderSettings;
using TalbeTro;
using ElneRa;
using CommonTypes;
using Logger;
using Microsoft.Win32;
using BriveTix;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;
using DaNet25f.Data;
using GarviTix;






#endregion

namespace ArosLeader.ViewModel
{
    /// <summary>
    /// The class declares no mode or control fields of its own; entityControl, lookupControl,
    /// shortNameMode, AdditionalData, CommandGroup, MarkCommand and DefaultMode are all inherited
    /// from VmCaltabexMarkableViewConnector, since the class is not partial.
    /// </summary>
    public class VmContractorsReferense : VmCaltabexMarkableViewConnector
    {
        #region Public

        /// <summary>
        /// Made by the dock window creator: InitCommands makes the toolbar's own commands and the
        /// group, and each of the other commands pairs its Execute with its CanExecute.
        /// </summary>
        public VmContractorsReferense(IVmDockRootWindow root)
            : base(root)
        {
            Title = "Подрядчики";
            // The organisations of this kind, as a tree of groups beside a grid.
            entityControl = new SprTreeView.FirmTreeControl(isCustomer: false);
            entityControl.OnControlSelected += OnEntityControlSelected;
            entityControl.OnControlCurrentChanged += OnEntityControlCurrentChanged;
            entityControl.OnUpdateAllButtons += ControlOnUpdateAllButtons;
            HostControl((System.Windows.Forms.Control)entityControl);
            InitCommands();
            HideShowTreeCommand = new AbstractCommand("HideShowTreeCommand", o => ExecuteHideShowTreeCommand(), o => CanExecuteHideShowTreeCommand());
            AddGroupCommand = new AbstractCommand("AddGroupCommand", o => ExecuteAddGroupCommand(), o => CanExecuteAddGroupCommand());
            AddItemCommand = new AbstractCommand("AddItemCommand", o => ExecuteAddItemCommand(), o => CanExecuteAddItemCommand());
            EditCommand = new AbstractCommand("EditCommand", o => ExecuteEditCommand(), o => CanExecuteEditCommand());
            DeleteCommand = new AbstractCommand("DeleteCommand", o => ExecuteDeleteCommand(), o => CanExecuteDeleteCommand());
            DoubleCommand = new AbstractCommand("DoubleCommand", o => ExecuteDoubleCommand(), o => CanExecuteDoubleCommand());
            UndoCommand = new AbstractCommand("UndoCommand", o => ExecuteUndoCommand(), o => CanExecuteUndoCommand());
            RedoCommand = new AbstractCommand("RedoCommand", o => ExecuteRedoCommand(), o => CanExecuteRedoCommand());
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        public ImageSource Icon
        {
            get
            {
                // Picks the first image name that, lowercased, contains both "16x16.ico" and
                // "справочники"; with no match FirstOrDefault returns null and that null goes to
                // GetImage as is. Nothing is cached, so the search runs on every read of Icon.
                string file = GlobalCommonData.Images.FirstOrDefault(im => im.ToLower().Contains("16x16.ico") && im.ToLower().Contains("справочники"));
                return GlobalCommonData.GetImage(file);
            }
        }

        /// <summary>
        /// Updates all buttons.
        /// </summary>
        void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
            // Handler for entityControl.OnUpdateAllButtons, detached in CaltabexViewDispose; it lets
            // the control trigger a refresh of every button state of this view model.
            UpdateAllButtons();
        }

        /// <summary>
        /// Backing fields for the command properties; the short-name, copy, paste, export and
        /// import commands get values in InitCommands, the others in the constructor, and a caller
        /// may replace any through the public setters.
        /// </summary>
        private CaltabexCommonWpf.Commands.AbstractCommand hideShowTreeCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand HideShowTreeCommand
        {
            get { return this.hideShowTreeCommand; }
            set { this.hideShowTreeCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand addGroupCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand AddGroupCommand
        {
            get { return this.addGroupCommand; }
            set { this.addGroupCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand addItemCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand AddItemCommand
        {
            get { return this.addItemCommand; }
            set { this.addItemCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand editCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand EditCommand
        {
            get { return this.editCommand; }
            set { this.editCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand deleteCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand DeleteCommand
        {
            get { return this.deleteCommand; }
            set { this.deleteCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand doubleCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand DoubleCommand
        {
            get { return this.doubleCommand; }
            set { this.doubleCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand importCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand ImportCommand
        {
            get { return this.importCommand; }
            set { this.importCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand exportCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand ExportCommand
        {
            get { return this.exportCommand; }
            set { this.exportCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand undoCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand UndoCommand
        {
            get { return this.undoCommand; }
            set { this.undoCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand redoCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand RedoCommand
        {
            get { return this.redoCommand; }
            set { this.redoCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand shortNameCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand ShortNameCommand
        {
            get { return this.shortNameCommand; }
            set { this.shortNameCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand multiLineShortNameCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand MultiLineShortNameCommand
        {
            get { return this.multiLineShortNameCommand; }
            set { this.multiLineShortNameCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand copyCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand CopyCommand
        {
            get { return this.copyCommand; }
            set { this.copyCommand = value; }
        }

        private CaltabexCommonWpf.Commands.AbstractCommand pasteCommand;

        public CaltabexCommonWpf.Commands.AbstractCommand PasteCommand
        {
            get { return this.pasteCommand; }
            set { this.pasteCommand = value; }
        }
        /// <summary>
        /// Укороченное наименование
        /// </summary>
        public bool ShortNameModeSelect
        {
            get
            {
                // While shortNameMode holds one of the two modes, this property and
                // MultiLineShortNameModeSelect are complements and exactly one of them reads true.
                return this.shortNameMode == ShortNameMode.ShortName;
            }
            set
            {
                // Writing false selects the other mode rather than clearing it:
                // ShortNameModeSelect = false stores MultiLineShortName, after which
                // MultiLineShortNameModeSelect reads true. Only the field changes; unlike
                // ExecuteShortNameCommand, the control's shown data is not updated and no change
                // notification is raised.
                this.shortNameMode = value ? ShortNameMode.ShortName : ShortNameMode.MultiLineShortName;
            }
        }
        /// <summary>
        /// Многострочное укороченное наименование
        /// </summary>
        public bool MultiLineShortNameModeSelect
        {
            get
            {
                return this.shortNameMode == ShortNameMode.MultiLineShortName;
            }
            set
            {
                // Mirror of the ShortNameModeSelect setter: writing false stores ShortName.
                this.shortNameMode = value ? ShortNameMode.MultiLineShortName : ShortNameMode.ShortName;
            }
        }

        public Visibility ExportCommandVisibility
        {
            get
            {
                // Visible only when both the export and the import command exist, which holds once
                // InitCommands has run; otherwise Hidden, which keeps the element's layout space,
                // unlike Collapsed. ShowInToolBar is not consulted here.
                return ExportCommand != null && importCommand != null ? Visibility.Visible : Visibility.Hidden;
            }
        }

        #endregion

        #region View Overrides

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void CaltabexViewDispose()
        {
            // Both disposals are null-guarded, so a view whose controls were never created skips
            // them.
            if (lookupControl != null)
                lookupControl.Dispose();

            if (entityControl != null)
                entityControl.Dispose();

            // Runs whether or not either control existed.
            ChangeLookupControlAvailability(false);

            if (entityControl != null)
            {
                // Detaches the selection, current-change and button-refresh handlers so the
                // control no longer holds delegates pointing back to this view model.
                entityControl.OnControlSelected -= OnEntityControlSelected;
                entityControl.OnControlCurrentChanged -= OnEntityControlCurrentChanged;
                entityControl.OnUpdateAllButtons -= ControlOnUpdateAllButtons;
            }

            // The three shared collections are emptied last and dereferenced without null checks,
            // so they must exist when disposal runs.
            Items.Clear();
            EnterpriseStructureData.Clear();
            RefProviders.Clear();
        }

        /// <summary>
        /// Selects the current cell
        /// </summary>
        protected override void CaltabexViewSelectCurrentCell()
        {
            // No null check: entityControl must be set whenever the base class asks for the
            // current cell.
            entityControl.SelectCurrentCell();
        }

        #endregion //View Overrides

        #region General

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        void InitCommands()
        {
            // The two short-name commands share the "ShortNameModeSelection" group as RADIO
            // buttons; their initial IsChecked comes from shortNameMode as it stands at this call,
            // so that field must already hold the wanted mode.
            ShortNameCommand = new AbstractCommand
                                   {
                                       Text = "Укороченное наименование",
                                       ToolTip = "Укороченное наименование",
                                       ButonType = ButtonType.RADIO,
                                       ButtonGroupName = "ShortNameModeSelection",
                                       ImageSource = "short_name_16x16.png",
                                       GlobalImageId = Images.ShortNameImgId,
                                       CommandAction = ExecuteShortNameCommand,
                                       IsChecked = shortNameMode == ShortNameMode.ShortName
                                   };

            // Its IsChecked is the complement of ShortNameCommand's only while shortNameMode holds
            // one of the two modes.
            MultiLineShortNameCommand = new AbstractCommand
                                            {
                                                Text = "Многострочное укороченное наименование",
                                                ToolTip = "Многострочное укороченное наименование",
                                                ButonType = ButtonType.RADIO,
                                                ImageSource = "multiline_short_name_16x16.png",
                                                GlobalImageId = Images.MultilineShortNameImgId,
                                                ButtonGroupName = "ShortNameModeSelection",
                                                CommandAction = ExecuteMultiLineShortNameCommand,
                                                IsChecked = shortNameMode == ShortNameMode.MultiLineShortName
                                            };
            // Copy and paste are PUSH buttons in the "Default" group and route to the null-guarded
            // Execute methods below.
            CopyCommand = new AbstractCommand
                                            {
                                                Text = "Копировать",
                                                ToolTip = "Копировать",
                                                ButonType = ButtonType.PUSH,
                                                ImageSource = "copy_16x16.png",
                                                GlobalImageId = Images.CopyImgId,
                                                ButtonGroupName = "Default",
                                                CommandAction = ExecuteCopyCommand,
                                                IsChecked = false
                                            };
            PasteCommand = new AbstractCommand
                                            {
                                                Text = "Вставить",
                                                ToolTip = "Вставить",
                                                ButonType = ButtonType.PUSH,
                                                ImageSource = "paste_16x16.png",
                                                GlobalImageId = Images.PasteImgId,
                                                ButtonGroupName = "Default",
                                                CommandAction = ExecutePasteCommand,
                                                IsChecked = false
                                            };


            // Export and import go to the separate "toolBarSecondCommandGroup" group and, unlike
            // the commands above, set no IsChecked.
            ExportCommand = new AbstractCommand
                                {

                                    Text = "Экспорт",
                                    ToolTip = "Экспорт",
                                    ButonType = ButtonType.PUSH,
                                    ImageSource = "export_16x16.png",
                                    GlobalImageId = Images.ExportImgID,
                                    ButtonGroupName = "toolBarSecondCommandGroup",
                                    CommandAction = ExecuteExportCommand
                                    

                                };
         
            ImportCommand = new AbstractCommand
                                {

                                    Text = "Импорт",
                                    ToolTip = "Импорт",
                                    ButonType = ButtonType.PUSH,
                                    ImageSource = "import_16x16.png",
                                    GlobalImageId = Images.ImportImgID,
                                    ButtonGroupName = "toolBarSecondCommandGroup",
                                    CommandAction = ExecuteImportCommand

                                };

            // Both are kept out of the toolbar yet still added to CommandGroup below, so they stay
            // registered commands; ExportCommandVisibility still reports Visible for them because
            // it checks only that both exist.
            ExportCommand.ShowInToolBar = false;
            ImportCommand.ShowInToolBar = false;
            
        

                                // Registers the six commands created above in this order; none of
                                // the other command properties is added to CommandGroup in this
                                // class.
                                CommandGroup.Add(ShortNameCommand);
            CommandGroup.Add(MultiLineShortNameCommand);
            CommandGroup.Add(CopyCommand);
            CommandGroup.Add(PasteCommand);
            CommandGroup.Add(ExportCommand);
            CommandGroup.Add(ImportCommand);
            

        }

        /// <summary>
        /// Executes the paste command
        /// </summary>
        void ExecutePasteCommand()
        {
            // Null-guarded, unlike most entityControl calls in this class, so paste has no effect
            // when no control is attached.
            if (entityControl != null)
            {
                entityControl.PasteContent();
            }
        }

        /// <summary>
        /// Executes the copy command
        /// </summary>
        void ExecuteCopyCommand()
        {
            // Same null guard as paste.
            if (entityControl != null)
            {
                entityControl.CopyContent();
            }
        }
        private bool CanExecuteExportCommand()
        {

            // Always true, so export availability never depends on the control's state.
            return true;
        }
        private void ExecuteExportCommand()
        {
            xArosSprComWriteRead.SprXml.Write(xArosSprComWriteRead.SprXml.CrSpr.FirmPodryad);
        }

        

        private bool CanExecuteImportCommand()
        {
            // Always true, matching the export check.
            return true;
        }
        private void ExecuteImportCommand()
        {
            xArosSprComWriteRead.SprXml.Read();
        }

        /// <summary>
        /// Executes the UnMarkAllCommand
        /// </summary>
        protected override void ExecuteUnMarkAllCommand()
        {
            // Clears every mark through the control, then refreshes button states so commands that
            // depend on marks reflect the cleared set.
            entityControl.ResetMarks();
            UpdateAllButtons();
        }

        /// <summary>
        /// Executes the MarkAllCommand
        /// </summary>
        protected override void ExecuteMarkAllCommand()
        {
            // Passing true marks every row; the refresh after it keeps button states in line with
            // the new marks.
            entityControl.ChangeMarks(true);
            UpdateAllButtons();
        }

        /// <summary>
        /// Executes the MarkOneCommand
        /// </summary>
        protected override void ExecuteMarkOneCommand()
        {
            // Passes MarkCommand's current checked state to ChangeMarks: checked marks, unchecked
            // unmarks. IsChecked is a nullable bool read through .Value, so it must hold a value
            // here or an InvalidOperationException is thrown.
            entityControl.ChangeMarks(MarkCommand.IsChecked.Value);
            UpdateAllButtons();
        }

        /// <summary>
        /// Executes the MultiLineShortNameModeSelect command
        /// </summary>
        void ExecuteMultiLineShortNameCommand()
        {
            // The field is set before the call so entityControl receives the new mode together
            // with the AdditionalData entry stored under RefbookFields.MultilineShortname.
            shortNameMode = ShortNameMode.MultiLineShortName;
            entityControl.SetTemplateShownData(AdditionalData[RefbookFields.MultilineShortname], shortNameMode);
        }

        /// <summary>
        /// Executes the ShortNameModeSelect command
        /// </summary>
        void ExecuteShortNameCommand()
        {
            // Same order as the multiline case: store ShortName first, then pass the
            // AdditionalData entry under RefbookFields.ShortName along with that mode.
            shortNameMode = ShortNameMode.ShortName;
            entityControl.SetTemplateShownData(AdditionalData[RefbookFields.ShortName], shortNameMode);
        }

        #endregion //General

        #region Redo

        /// <summary>
        /// Check whether the Redo command can be exected
        /// </summary>
        private bool CanExecuteRedoCommand()
        {
            // Always true; nothing here checks the input mode or whether anything can be redone.
            return true;
        }

        /// <summary>
        /// Executes the Redo command
        /// </summary>
        private void ExecuteRedoCommand()
        {
            // Called without a null check on entityControl.
            entityControl.Redo();
        }

        #endregion //Redo

        #region Undo

        /// <summary>
        /// Check whether the undo command can be exected
        /// </summary>
        private bool CanExecuteUndoCommand()
        {
            // Always true, like the redo check; no mode or history test is made here.
            return true;
        }

        /// <summary>
        /// Executes the undo command
        /// </summary>
        private void ExecuteUndoCommand()
        {
            // Called without a null check on entityControl.
            entityControl.Undo();
        }

        #endregion //Undo

        #region DoubleCommand

        /// <summary>
        /// Check whether the Double command can be exected
        /// </summary>
        private bool CanExecuteDoubleCommand()
        {
            // Allowed only in DefaultMode with a current item the user may either edit or see, so
            // an item that can be seen but not edited still qualifies. The && order keeps a null
            // item away from the permission callbacks, and FuncCanSee runs only when FuncCanEdit
            // returns false.
            return
                entityControl.InputMode == DefaultMode &&
                (entityControl.CurrentItem != null &&
                 (entityControl.FuncCanEdit(entityControl.CurrentItem) ||
                  entityControl.FuncCanSee(entityControl.CurrentItem)));
        }

        /// <summary>
        /// Executes the Double command
        /// </summary>
        private void ExecuteDoubleCommand()
        {
            // Routed through the control's ExecuteCommand entry point as CommandType.Double;
            // unlike delete, no button refresh follows.
            entityControl.ExecuteCommand(CommandType.Double);
        }

        #endregion //DoubleCommand

        #region DeleteCommand

        /// <summary>
        /// Check whether the Delete command can be exected
        /// </summary>
        private bool CanExecuteDeleteCommand()
        {
            // Same mode and current-item test as the others, but only the delete permission
            // counts.
            return
                entityControl.InputMode == DefaultMode &&
                (entityControl.CurrentItem != null &&
                 entityControl.FuncCanDelete(entityControl.CurrentItem));
        }

        /// <summary>
        /// Executes the Delete command
        /// </summary>
        private void ExecuteDeleteCommand()
        {
            // Repeats the CanExecute test so a direct call outside DefaultMode or without a
            // deletable current item returns without touching the control.
            if (!CanExecuteDeleteCommand())
                return;

            entityControl.ExecuteCommand(CommandType.Delete);

            // Recomputes every button state after the deletion.
            UpdateAllButtons();
        }

        #endregion //DeleteCommand

        #region EditCommand

        /// <summary>
        /// Check whether the EditCommand can be exected
        /// </summary>
        private bool CanExecuteEditCommand()
        {
            // Stricter than CanExecuteDoubleCommand: an item that can only be seen fails here,
            // because only FuncCanEdit is consulted.
            return
                entityControl.InputMode == DefaultMode &&
                (entityControl.CurrentItem != null &&
                 entityControl.FuncCanEdit(entityControl.CurrentItem));
        }

        /// <summary>
        /// Executes the EditCommand
        /// </summary>
        private void ExecuteEditCommand()
        {
            // Unlike ExecuteDeleteCommand, this does not recheck its CanExecute condition before
            // delegating.
            entityControl.ExecuteCommand(CommandType.Edit);
        }

        #endregion //Edit command

        #region AddItemCommand

        /// <summary>
        /// Check whether the AddItemCommand can be exected
        /// </summary>
        private bool CanExecuteAddItemCommand()
        {
            // Needs only DefaultMode, so adding is allowed even when CurrentItem is null, for
            // example in an empty reference book.
            return entityControl.InputMode == DefaultMode;
        }

        /// <summary>
        /// Executes the AddItemCommand
        /// </summary>
        private void ExecuteAddItemCommand()
        {
            // Differs from the other toolbar actions only in the CommandType passed to the same
            // ExecuteCommand call.
            entityControl.ExecuteCommand(CommandType.AddItem);
        }

        #endregion //AddItemCommand

        #region HideShowTreeCommand

        /// <summary>
        /// Check whether the HideShowTreeCommand can be exected
        /// </summary>
        private bool CanExecuteHideShowTreeCommand()
        {
            // Mode-only test, like adding; the tree toggle does not depend on a current item.
            return entityControl.InputMode == DefaultMode;
        }

        /// <summary>
        /// Executes the HideShowTreeCommand
        /// </summary>
        private void ExecuteHideShowTreeCommand()
        {
            entityControl.ExecuteCommand(CommandType.HideShowTree);
        }

        #endregion //HideShowTreeCommand

        #region AddGroupCommand

        /// <summary>
        /// Check whether the AddGroupCommand can be exected
        /// </summary>
        private bool CanExecuteAddGroupCommand()
        {
            // Identical to CanExecuteAddItemCommand: DefaultMode is the only condition.
            return entityControl.InputMode == DefaultMode;
        }

        /// <summary>
        /// Executes the AddGroupCommand
        /// </summary>
        private void ExecuteAddGroupCommand()
        {
            // Delegates with CommandType.AddGroup; no button refresh follows here.
            entityControl.ExecuteCommand(CommandType.AddGroup);
        }

        #endregion //AddGroupCommand
    }
}
