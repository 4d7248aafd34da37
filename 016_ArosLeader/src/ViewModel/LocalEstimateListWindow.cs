/*
 * The list of local estimates: a dock window holding 048's tree browser of the program's folders and
 * estimates (its view hosts the control in a WindowsFormsHost). Opening an estimate in the browser
 * opens it in the root window; old estimates are imported into the folder shown. As a reference it is opened from an estimate's own root.
 */
using System.Windows.Forms;
using System.Windows.Input;
using ArosCommon.Commands;
using BriveTix;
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
            ImportOldEstimatesCommand = new DelegateCommand(ExecuteImportOldEstimatesCommand);
        }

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
            Tree.Dispose();
        }
    }
}
