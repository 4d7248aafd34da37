/*
 * Drives a reference-book view as a markable view, forwarding every toolbar action to the
 * inherited entityControl, which performs the add, edit, delete, copy, paste, mark, undo and redo
 * work. InitCommands creates the short-name radio pair plus copy, paste, export and import
 * commands and adds them to CommandGroup; the radio pair takes its initial state from
 * shortNameMode, which therefore must be set first. CanExecute methods require entityControl to be
 * in DefaultMode, and item-level ones also need a current item that passes the control's
 * permission callbacks. Mark changes and deletion end with UpdateAllButtons, and CaltabexViewDispose
 * disposes the controls, unhooks handlers and empties the shared collections.
 */
#region

using BelsaTia.ViewModel;
using System;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using CaltabexCommonWpf.Commands;
using BrisaZo;
using ArosLocalEstimateOperations;
using ElneRa;
using CommonTypes;
using Logger;
using BriveTix;
using System.Windows.Controls;
using ArosLeader.LeaderSettings;
using Microsoft.Win32;
using GarviTix;

using DaNet25f.Data;







#endregion

namespace ArosLeader.ViewModel
{
    /// <summary>
    /// No mode or control fields are declared here; entityControl, lookupControl, shortNameMode,
    /// AdditionalData, CommandGroup, MarkCommand and DefaultMode come from
    /// VmCaltabexMarkableViewConnector, since the class is not partial.
    /// </summary>
    public class VmCustomersReferense : VmCaltabexMarkableViewConnector
    {
        #region Public

        /// <summary>
        /// Made by the dock window creator: InitCommands makes the toolbar's own commands and the
        /// group, and each of the other commands pairs its Execute with its CanExecute.
        /// </summary>
        public VmCustomersReferense(IVmDockRootWindow root)
            : base(root)
        {
            Title = "Заказчики";
            // The organisations of this kind, as a tree of groups beside a grid.
            entityControl = new SprTreeView.FirmTreeControl(isCustomer: true);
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
                // Takes the first image name that, lowercased, contains both "16x16.ico" and
                // "справочники"; if none matches, FirstOrDefault yields null and that null is
                // handed to GetImage unchanged. The search repeats on every read because nothing
                // is cached.
                string file = GlobalCommonData.Images.FirstOrDefault(im => im.ToLower().Contains("16x16.ico") && im.ToLower().Contains("справочники"));
                return GlobalCommonData.GetImage(file);
            }
        }

        /// <summary>
        /// Updates all buttons.
        /// </summary>
        void ControlOnUpdateAllButtons(object sender, EventArgs eventArgs)
        {
            // Handler for entityControl.OnUpdateAllButtons, removed in CaltabexViewDispose; through it
            // the control can trigger a refresh of all button states here.
            UpdateAllButtons();
        }

        /// <summary>
        /// Backing fields for the command properties; the short-name, copy, paste, export and
        /// import commands are assigned in InitCommands, the rest in the constructor, and a caller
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
                // While shortNameMode holds one of the two modes, this and
                // MultiLineShortNameModeSelect are complements, so exactly one reads true.
                return this.shortNameMode == ShortNameMode.ShortName;
            }
            set
            {
                // False picks the other mode instead of clearing it: ShortNameModeSelect = false
                // stores MultiLineShortName, and MultiLineShortNameModeSelect then reads true.
                // Only the field is written; the control's shown data is not updated as in
                // ExecuteShortNameCommand, and no change notification is raised.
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
                // Mirror of the ShortNameModeSelect setter: false stores ShortName.
                this.shortNameMode = value ? ShortNameMode.MultiLineShortName : ShortNameMode.ShortName;
            }
        }

        public Visibility ExportCommandVisibility
        {
            get
            {
                // Visible only when both export and import commands exist, which is true after
                // InitCommands; otherwise Hidden, which, unlike Collapsed, keeps the element's
                // layout space. ShowInToolBar plays no part here.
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
                // Unhooks the selection, current-change and button-refresh handlers so the control
                // holds no delegates back into this view model.
                entityControl.OnControlSelected -= OnEntityControlSelected;
                entityControl.OnControlCurrentChanged -= OnEntityControlCurrentChanged;
                entityControl.OnUpdateAllButtons -= ControlOnUpdateAllButtons;
            }

            // The shared collections are cleared last and without null checks, so they must exist
            // when disposal runs.
            Items.Clear();
            EnterpriseStructureData.Clear();
            RefProviders.Clear();
        }

        /// <summary>
        /// Selects the current cell
        /// </summary>
        protected override void CaltabexViewSelectCurrentCell()
        {
            // No null check: entityControl must be set whenever the base class requests the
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
            // The short-name pair are RADIO buttons sharing the "ShortNameModeSelection" group;
            // IsChecked for each is computed from shortNameMode at this call, so the field must
            // hold the wanted mode beforehand.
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
            // Copy and paste are PUSH buttons in the "Default" group and call the null-guarded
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


            // Export and import sit in the separate "toolBarSecondCommandGroup" group and, unlike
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

            // Hidden from the toolbar but still added to CommandGroup below, so both remain
            // registered; ExportCommandVisibility still reports Visible since it only tests that
            // both exist.
            ExportCommand.ShowInToolBar = false;
            ImportCommand.ShowInToolBar = false;
            
        

                                // Registers the six commands built above in this order; no other
                                // command property is added to CommandGroup in this class.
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
            // without a control.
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
            xArosSprComWriteRead.SprXml.Write(xArosSprComWriteRead.SprXml.CrSpr.FirmZakaz);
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
            // Clears all marks, then recomputes button states so mark-dependent commands reflect
            // the empty set.
            entityControl.ResetMarks();
            UpdateAllButtons();
        }

        /// <summary>
        /// Executes the MarkAllCommand
        /// </summary>
        protected override void ExecuteMarkAllCommand()
        {
            // Passing true marks every row; the following refresh keeps button states in step.
            entityControl.ChangeMarks(true);
            UpdateAllButtons();
        }

        /// <summary>
        /// Executes the MarkOneCommand
        /// </summary>
        protected override void ExecuteMarkOneCommand()
        {
            // Forwards MarkCommand's checked state to ChangeMarks: checked marks, unchecked
            // unmarks. IsChecked is a nullable bool read with .Value, so it must have a value here
            // or an InvalidOperationException is thrown.
            entityControl.ChangeMarks(MarkCommand.IsChecked.Value);
            UpdateAllButtons();
        }

        /// <summary>
        /// Executes the MultiLineShortNameModeSelect command
        /// </summary>
        void ExecuteMultiLineShortNameCommand()
        {
            // The mode is stored first so the control receives it together with the AdditionalData
            // entry under RefbookFields.MultilineShortname.
            shortNameMode = ShortNameMode.MultiLineShortName;
            entityControl.SetTemplateShownData(AdditionalData[RefbookFields.MultilineShortname], shortNameMode);
        }

        /// <summary>
        /// Executes the ShortNameModeSelect command
        /// </summary>
        void ExecuteShortNameCommand()
        {
            // As in the multiline case: store ShortName, then pass the AdditionalData entry under
            // RefbookFields.ShortName with that mode.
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
            // Always true; neither the input mode nor any redo history is checked here.
            return true;
        }

        /// <summary>
        /// Executes the Redo command
        /// </summary>
        private void ExecuteRedoCommand()
        {
            // No null check on entityControl.
            entityControl.Redo();
        }

        #endregion //Redo

        #region Undo

        /// <summary>
        /// Check whether the undo command can be exected
        /// </summary>
        private bool CanExecuteUndoCommand()
        {
            // Always true, like the redo check.
            return true;
        }

        /// <summary>
        /// Executes the undo command
        /// </summary>
        private void ExecuteUndoCommand()
        {
            // No null check on entityControl.
            entityControl.Undo();
        }

        #endregion //Undo

        #region DoubleCommand

        /// <summary>
        /// Check whether the Double command can be exected
        /// </summary>
        private bool CanExecuteDoubleCommand()
        {
            // Requires DefaultMode and a current item the user may edit or see, so a see-only item
            // still qualifies. Because of the && order the permission callbacks never get a null
            // item, and FuncCanSee is evaluated only when FuncCanEdit returns false.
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
            // Passes CommandType.Double to the control's ExecuteCommand; no button refresh
            // follows, unlike delete.
            entityControl.ExecuteCommand(CommandType.Double);
        }

        #endregion //DoubleCommand

        #region DeleteCommand

        /// <summary>
        /// Check whether the Delete command can be exected
        /// </summary>
        private bool CanExecuteDeleteCommand()
        {
            // Same mode and current-item test as the others, with only the delete permission
            // counting.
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
            // Rechecks the CanExecute condition, so a direct call outside DefaultMode or without a
            // deletable current item leaves the control untouched.
            if (!CanExecuteDeleteCommand())
                return;

            entityControl.ExecuteCommand(CommandType.Delete);

            // Recomputes all button states once the deletion has run.
            UpdateAllButtons();
        }

        #endregion //DeleteCommand

        #region EditCommand

        /// <summary>
        /// Check whether the EditCommand can be exected
        /// </summary>
        private bool CanExecuteEditCommand()
        {
            // Stricter than the Double check: only FuncCanEdit is consulted, so a see-only item
            // fails.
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
            // Does not recheck CanExecuteEditCommand before delegating, unlike
            // ExecuteDeleteCommand.
            entityControl.ExecuteCommand(CommandType.Edit);
        }

        #endregion //Edit command

        #region AddItemCommand

        /// <summary>
        /// Check whether the AddItemCommand can be exected
        /// </summary>
        private bool CanExecuteAddItemCommand()
        {
            // DefaultMode is the only condition, so adding is allowed even with a null
            // CurrentItem, as in an empty reference book.
            return entityControl.InputMode == DefaultMode;
        }

        /// <summary>
        /// Executes the AddItemCommand
        /// </summary>
        private void ExecuteAddItemCommand()
        {
            // Uses the same ExecuteCommand entry point as the other toolbar actions; only the
            // CommandType differs.
            entityControl.ExecuteCommand(CommandType.AddItem);
        }

        #endregion //AddItemCommand

        #region HideShowTreeCommand

        /// <summary>
        /// Check whether the HideShowTreeCommand can be exected
        /// </summary>
        private bool CanExecuteHideShowTreeCommand()
        {
            // Mode-only test; the tree toggle needs no current item.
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
            // Same as CanExecuteAddItemCommand: DefaultMode is the only condition.
            return entityControl.InputMode == DefaultMode;
        }

        /// <summary>
        /// Executes the AddGroupCommand
        /// </summary>
        private void ExecuteAddGroupCommand()
        {
            // Delegates with CommandType.AddGroup and does not refresh buttons afterwards.
            entityControl.ExecuteCommand(CommandType.AddGroup);
        }

        #endregion //AddGroupCommand
    }
}
