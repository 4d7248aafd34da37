/*
 * The list of local estimates: a dock window holding 048's tree browser of the program's folders and
 * estimates through 016's grid control (TreeFormViewControl, which its view hosts in a
 * WindowsFormsHost), as the composite and object lists do: the toolbar's commands go to the control
 * when it allows them (open, open read-only, new folder, new estimate, rename, delete, refresh, the
 * tree). Opening an estimate in the browser opens it in the root window; old estimates are imported
 * into the folder shown. As a reference it is opened from an estimate's own root.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;
using ArosCommon.Commands;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using BriveTix;
using CaltabexCommonWpf.Commands;
using CommonDialogs;
using ElneRa;
using EvroNix;

namespace ArosLeader.ViewModel
{
    public class LocalEstimateListWindow : DockWindowViewModel
    {
        public LocalEstimateListWindow(IVmDockRootWindow root, bool openAsReference)
            : base(root)
        {
            Title = "Локальные сметы";
            CanClose = true;
            OpenAsReference = openAsReference;
            Tree = new TreeFormLocalControlNew(ArosSettingsList.AllSettings?.LocalEstimateList, new DialogCreatorFind(), new DialogCreatorFolder());
            Tree.OpenDocument += OnOpenDocument;
            Tree.InitTreeForm();
            View = new TreeFormViewControl(Tree);
            ImportOldEstimatesCommand = new DelegateCommand(ExecuteImportOldEstimatesCommand);
            SelectCommand = Command(View.ExecuteSelect, View.IsAllowExecuteSelect);
            OpenReadOnlyCommand = Command(View.ExecuteOpenReadOnly, View.IsAllowExecuteOpenReadOnly);
            AddGroupCommand = Command(() => View.CreateNewEstimateRow(EnumCompositeEstimateRowType.GROUP), View.IsAllowExecuteAddGroup);
            AddItemCommand = Command(() => View.CreateNewEstimateRow(EnumCompositeEstimateRowType.ITEM), View.IsAllowExecuteAddItem);
            EditCommand = Command(View.ExecuteEdit, View.IsAllowExecuteEdit);
            DeleteCommand = Command(View.ExecuteDelete, View.IsAllowExecuteDelete);
            RefreshCommand = Command(View.ExecuteRefreshRows, View.IsAllowExecuteRefresh);
            HideShowTreeCommand = Command(View.ExecuteHideShowCommand, View.IsAllowExecuteHideShowCommand);
            // The browser's current row sets what it allows: the buttons ask again.
            View.UpdateAllButtonsEvent += (sender, e) => _commands.ForEach(command => command.RaiseCanExecuteChanged());
        }

        private readonly List<AbstractCommand> _commands = new List<AbstractCommand>();

        private ICommand Command(Action execute, Func<bool> canExecute)
        {
            var command = new AbstractCommand((string)null, parameter => execute(), parameter => canExecute());
            _commands.Add(command);
            return command;
        }

        /// <summary>
        /// The grid control over the browser, which the view hosts.
        /// </summary>
        public TreeFormViewControl View { get; private set; }

        public ICommand SelectCommand { get; private set; }
        public ICommand OpenReadOnlyCommand { get; private set; }
        public ICommand AddGroupCommand { get; private set; }
        public ICommand AddItemCommand { get; private set; }
        public ICommand EditCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand RefreshCommand { get; private set; }
        public ICommand HideShowTreeCommand { get; private set; }

        /// <summary>
        /// Old estimates (an .mdb file) are imported into the folder shown, on the program's import queue.
        /// </summary>
        public ICommand ImportOldEstimatesCommand { get; private set; }

        private void ExecuteImportOldEstimatesCommand()
        {
            using (var dialog = new OpenFileDialog { Filter = "Старые сметы (*.mdb)|*.mdb" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    LanreMex.ConverterFromCaltabexW.OldEstimateImport.Add(dialog.FileName, Tree.Browser.Folder);
        }

        public bool OpenAsReference { get; private set; }

        public TreeFormLocalControlNew Tree { get; private set; }

        /// <summary>
        /// A mode other than 0 opens the estimate read-only.
        /// </summary>
        private void OnOpenDocument(object sender, LocalEstimateOpenEventArgs e)
        {
            Root.OpenEstimate(e.Id, e.FolderId, e.Mode != 0, e.IsTurbo, e.IdAct, null);
        }

        protected override void OnClose()
        {
            base.OnClose();
            Tree.OpenDocument -= OnOpenDocument;
            View.Dispose();
        }
    }
}
