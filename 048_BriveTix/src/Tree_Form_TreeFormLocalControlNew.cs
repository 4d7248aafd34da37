/*
 * Defines two event-argument types and two tree-browser controls built on
 * TreeFormTemplateControlNew that both implement Estimate_Call. Each control exposes read-only
 * Can* flags, overrides the base class's form-building, row-change and button-update hooks, and
 * offers an OpenDocument event. The local control reports what to open as identifiers in
 * LocalEstimateOpenEventArgs. The composite control reports it as a ready Control in
 * ControlOpenEventArgs.
 */
using System;
using System.Windows.Forms;
using ZalviRix;
using static ZalviRix.Enums;
using ZalviRix.TableTemplate;
using ArosLocalEstimateOperations;
using CommonDialogsInterfaces.Folder;
using List_Table;
using List_Table.interfaces;
using SettingsInterfaces;
using CommonDialogsInterfaces.Find;
using FenroTro.DaData;
using static CommonTypes.Environment.Enums;
namespace BriveTix
{
    /// <summary>
    /// Carries the control that was opened. The private setter fixes the value at construction, so
    /// every handler of one event sees the same instance.
    /// </summary>
    public class ControlOpenEventArgs : EventArgs
    {
        public Control OpenedControl { get; private set; }

        public ControlOpenEventArgs(Control openedControl)
        {
            OpenedControl = openedControl;
        }
    }
    /// <summary>
    /// Describes a local estimate to open by identifiers rather than by a control. Every property
    /// is set once in the constructor and cannot change afterwards.
    /// </summary>
    public class LocalEstimateOpenEventArgs : EventArgs
    {
        public Guid Id { get; private set; }
        public EstimateSubType SubType { get; private set; }
        /// <summary>
        /// Nullable, unlike the Guid folderId that OnOpenDocument takes, so a null folder can only
        /// come from code that builds these arguments directly.
        /// </summary>
        public Guid? FolderId { get; private set; }
        public int Mode { get; private set; }
        public bool IsTurbo { get; private set; }
        public Guid? IdAct { get; private set; }
        /// <summary>
        /// idAct defaults to null, so callers that open a plain estimate rather than an act can
        /// leave it out.
        /// </summary>
        public LocalEstimateOpenEventArgs(Guid id, EstimateSubType subType, Guid? folderId, int mode,
            bool isTurbo, Guid? idAct = null)
        {
            Id = id;
            SubType = subType;
            FolderId = folderId;
            Mode = mode;
            IsTurbo = isTurbo;
            IdAct = idAct;
        }
    }
    /// <summary>
    /// Only this class can change the Can* flags because their setters are private. Outside code
    /// reads them to find which commands the current item allows.
    /// </summary>
    public class TreeFormLocalControlNew : TreeFormTemplateControlNew, Estimate_Call
    {
        protected LocalRecyleBinForConverted OldConverted;


        private IDialogCreatorFind DialogCreatorFind { get; set; }
        private IDialogCreatorFolder CreatorFolder { get; set; }
        /// <summary>
        /// A getter-only auto-property, so by C# rules it can be assigned only in this class's
        /// constructor or an initializer.
        /// </summary>
        protected override ICommonTreeFormOptionContainer OptionContainer { get; }

        public TreeFormLocalControlNew(ICommonTreeFormOptionContainer optionContainer, IDialogCreatorFind dialogCreatorFind,
            IDialogCreatorFolder creatorFolder)
        {
            OptionContainer = optionContainer;
            DialogCreatorFind = dialogCreatorFind;
            CreatorFolder = creatorFolder;
            Browser = new TreeFormBrowser(this, "S_PATH", true, "Локальные сметы");
            Browser.RowChanged += Main_Grid_Current_Row_change_Event;
        }

        internal TreeFormBrowser Browser { get; }

        /// <summary>
        /// The database read (a backup's); null reads the program's own.
        /// </summary>
        public IConnectionCover Connection { get { return Browser.Connection; } set { Browser.Connection = value; } }

        /// <summary>
        /// Who opens the estimate entered: this control (OpenDocument) unless another is set.
        /// </summary>
        public Estimate_Call EstimateCall { get; set; }

        /// <summary>
        /// Builds the form, its info panel and sub-form, and starts with the buttons of the row
        /// that leads back up.
        /// </summary>
        public void InitTreeForm()
        {
            BuildForm();
            MakeInfoPanel();
            BuildSubForm();
            UpdateButton(FileSystemItems.Back);
        }

        private void rec_bin_select_event_deleg2()
        {
        }

        protected override void Main_Grid_Current_Row_change_Event(object sender, Table_Row_EventArgs e)
        {
            UpdateButton(e.Type_Row);
            Bottom_Words(e);
        }
        protected override void Undo_Redo_Enabled_Event(object sender, Table_Row_EventArgs e)
        {
        }


        protected override void BuildForm()
        {
            Browser.BuildForm(OptionContainer);
            Browser.Entered += (s, e) => Execute("Enter");
            Browser.Reload();
        }


        protected override void MakeInfoPanel()
        {
            Browser.MakeInfoPanel();
        }


        protected override void BuildSubForm()
        {
            Browser.BuildSubForm();
        }


        protected override void Bottom_Words(Table_Row_EventArgs e)
        {
            Browser.BottomWords(e);
        }

        /// <summary>
        /// The set covers more commands than the composite control's, including enter, copy, paste,
        /// save and export.
        /// </summary>
        public bool CanDelete { get; private set; }
        public bool CanEdit { get; private set; }
        public bool CanDouble { get; private set; }
        public bool CanCreateGroup { get; private set; }
        public bool CanCreateItem { get; private set; }
        public bool CanEnter { get; private set; }
        public bool CanPrintItem { get; private set; }
        public bool CanViewItem { get; private set; }
        public bool CanUnMarkAll { get; private set; }
        public bool CanCopy { get; private set; }
        public bool CanPaste { get; private set; }
        public bool CanSave { get; private set; }
        public bool CanExport { get; private set; }

        /// <summary>
        /// Overrides the base hook that receives the FileSystemItems type, the input on which the
        /// Can* flags depend: an estimate (plain or turbo) can be opened, printed, doubled, copied,
        /// saved and exported; a group can be entered, edited and deleted; the row back up can
        /// only be entered. New items, groups and pastes go into the folder shown, whatever row.
        /// </summary>
        protected override void UpdateButton(FileSystemItems type)
        {
            bool estimate = type == FileSystemItems.Smeta || type == FileSystemItems.TurboEstimate;
            bool group = type == FileSystemItems.Group;
            CanEnter = group || type == FileSystemItems.Base || type == FileSystemItems.Back;
            CanDelete = CanEdit = estimate || group;
            CanDouble = CanPrintItem = CanViewItem = CanCopy = CanSave = CanExport = estimate;
            CanCreateGroup = CanCreateItem = CanPaste = CanUnMarkAll = true;
        }

        /// <summary>
        /// Enter (a folder, the row back up, or an estimate to edit: mode 0), ViewItem (the estimate
        /// to view: mode 1), CreateGroup, CreateItem (a new empty estimate) and Edit (through the
        /// folder dialog), Delete.
        /// </summary>
        public override void Execute(string command)
        {
            Guid id = Browser.CurrentId;
            switch (command)
            {
                case "Enter":
                case "ViewItem":
                    int mode = command == "Enter" ? 0 : 1;
                    if (mode == 0 || CanViewItem)
                        Browser.Enter((estimate, isTurbo, name) => (EstimateCall ?? this).Open_Estimate(mode, estimate, isTurbo, Browser.Folder, name,
                            new Table_Template { TableName = Browser.Table }, null));
                    break;
                case "CreateGroup":
                case "CreateItem":
                case "Edit":
                    bool edit = command == "Edit", group = command != "CreateItem";
                    if (edit && !CanEdit) break;
                    using (var dialog = CreatorFolder.CreateAddFolderDialog(edit, edit ? Browser.Find(id)["NAME"].ToString() : "", edit ? id : Guid.Empty,
                        Browser.Folder, Tables.S_PATH, "ID_S", Browser.DbConnection, group))
                        if (dialog.ShowDialog() == DialogResult.OK)
                            Browser.SaveFolder(edit ? id : (Guid?)null, dialog.FolderName, group);
                    break;
                case "Delete":
                    if (CanDelete) Browser.Delete();
                    break;
            }
        }

        public void Open_Estimate(int mode, Guid id, Guid currentParent, String nam, Table_Template im, string whatEstimate)
        {
            Open_Estimate(mode, id, false, currentParent, nam, im, whatEstimate);
        }
        /// <summary>
        /// Differs from the previous overload only by the explicit isTurbo argument.
        /// </summary>
        public void Open_Estimate(int mode, Guid id, bool isTurbo, Guid currentParent, String nam, Table_Template im, string whatEstimate)
        {
            OnOpenDocument(id, EstimateSubType.Default, currentParent, mode, isTurbo, null);
        }

        /// <summary>
        /// Unlike Open_Estimate, it takes idAct as a non-nullable Guid next to the estimate id.
        /// </summary>
        public void OpenAct(int mode, bool isTurbo, Guid idAct, Guid id, Guid currentParent, string nam, Table_Template im, string whatEstimate)
        {
            OnOpenDocument(id, EstimateSubType.Default, currentParent, mode, isTurbo, idAct);
        }

        /// <summary>
        /// A C# event can be raised only inside its declaring class, so subscribers receive it only
        /// through this control.
        /// </summary>
        public event EventHandler<LocalEstimateOpenEventArgs> OpenDocument;
        /// <summary>
        /// The parameters mirror the LocalEstimateOpenEventArgs constructor, except that folderId
        /// is a plain Guid here.
        /// </summary>
        private void OnOpenDocument(Guid id, EstimateSubType subType, Guid folderId, int mode, bool isTurbo, Guid? idAct)
        {
            OpenDocument?.Invoke(this, new LocalEstimateOpenEventArgs(id, subType, folderId, mode, isTurbo, idAct));
        }
    }
    /// <summary>
    /// Keeps the same Estimate_Call method signatures as the local control, but its OpenDocument
    /// event passes a Control instead of identifiers.
    /// </summary>
    public class TreeFormCompositeControl : TreeFormTemplateControlNew, Estimate_Call
    {
        private CommonDialogsInterfaces.Composite.ICompositeEstimateControlCreator CompositeEstimateControlCreator { get; set; }

        protected override ICommonTreeFormOptionContainer OptionContainer { get; }

        public TreeFormCompositeControl(ICommonTreeFormOptionContainer optionContainer,
            CommonDialogsInterfaces.Composite.ICompositeEstimateControlCreator compositeEstimateControlCreator)
            : this(optionContainer, compositeEstimateControlCreator, "S_COMPOSITE", "Сводные сметы")
        {
        }

        /// <summary>
        /// The same browser over another tree table of estimates (the object estimates' S_OBJECT).
        /// </summary>
        protected TreeFormCompositeControl(ICommonTreeFormOptionContainer optionContainer,
            CommonDialogsInterfaces.Composite.ICompositeEstimateControlCreator compositeEstimateControlCreator, string table, string rootName)
        {
            OptionContainer = optionContainer;
            CompositeEstimateControlCreator = compositeEstimateControlCreator;
            Browser = new TreeFormBrowser(this, table, false, rootName);
            Browser.RowChanged += Main_Grid_Current_Row_change_Event;
        }

        internal TreeFormBrowser Browser { get; }

        /// <summary>
        /// Nothing builds this browser from outside: it builds itself when first shown, as the local
        /// one's InitTreeForm does.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BuildForm();
            MakeInfoPanel();
            BuildSubForm();
            UpdateButton(FileSystemItems.Back);
        }

        protected override void Main_Grid_Current_Row_change_Event(object sender, Table_Row_EventArgs e)
        {
            UpdateButton(e.Type_Row);
            Bottom_Words(e);
        }
        protected override void Undo_Redo_Enabled_Event(object sender, Table_Row_EventArgs e)
        {
        }


        protected override void BuildForm()
        {
            Browser.BuildForm(OptionContainer);
            Browser.Entered += (s, e) => Execute("Enter");
            Browser.Reload();
        }


        protected override void MakeInfoPanel()
        {
            Browser.MakeInfoPanel();
        }


        protected override void BuildSubForm()
        {
            Browser.BuildSubForm();
        }


        protected override void Bottom_Words(Table_Row_EventArgs e)
        {
            Browser.BottomWords(e);
        }

        /// <summary>
        /// Enter (a folder, the row back up, or the estimate opened as its control: mode 0), ViewItem
        /// (the estimate opened read-only: mode 1) and Delete.
        /// </summary>
        public override void Execute(string command)
        {
            if (command == "Enter" || command == "ViewItem" && CanViewItem)
                Browser.Enter((id, isTurbo, name) => Open_Estimate(command == "Enter" ? 0 : 1, id, Browser.Folder, name, null, null));
            else if (command == "Delete" && CanDelete)
                Browser.Delete();
        }

        /// <summary>
        /// A smaller flag set than the local control's: it has no CanEnter, CanCopy, CanPaste,
        /// CanSave or CanExport.
        /// </summary>
        public bool CanDelete { get; private set; }
        public bool CanEdit { get; private set; }
        public bool CanDouble { get; private set; }
        public bool CanCreateGroup { get; private set; }
        public bool CanCreateItem { get; private set; }
        public bool CanPrintItem { get; private set; }
        public bool CanViewItem { get; private set; }
        public bool CanUnMarkAll { get; private set; }

        /// <summary>
        /// As the local control: the estimate rows carry the item commands, groups only edit and
        /// delete.
        /// </summary>
        protected override void UpdateButton(FileSystemItems type)
        {
            bool estimate = type == FileSystemItems.Smeta || type == FileSystemItems.TurboEstimate;
            CanDelete = CanEdit = estimate || type == FileSystemItems.Group;
            CanDouble = CanPrintItem = CanViewItem = estimate;
            CanCreateGroup = CanCreateItem = CanUnMarkAll = true;
        }

        /// <summary>
        /// The estimate opens as the control its creator builds (read-only in mode 1); when the
        /// creator finds no way to open it, nothing is raised.
        /// </summary>
        public void Open_Estimate(int mode, Guid id, Guid currentParent, String nam, Table_Template im, string whatEstimate)
        {
            bool noWay;
            Control control = CompositeEstimateControlCreator.CreateCompositeEstimateControl(id, currentParent, mode == 1, out noWay);
            if (!noWay) OnOpenDocument(control);
        }
        public void Open_Estimate(int mode, Guid id, bool isTurbo, Guid currentParent, String nam, Table_Template im, string whatEstimate)
        {
            Open_Estimate(mode, id, currentParent, nam, im, whatEstimate);
        }

        public void OpenAct(int mode, bool isTurbo, Guid idAct, Guid id, Guid currentParent, string nam, Table_Template im, string whatEstimate)
        {
            Open_Estimate(mode, id, currentParent, nam, im, whatEstimate);
        }

        /// <summary>
        /// Subscribers receive the opened control itself through
        /// ControlOpenEventArgs.OpenedControl.
        /// </summary>
        public event EventHandler<ControlOpenEventArgs> OpenDocument;
        private void OnOpenDocument(Control control)
        {
            OpenDocument?.Invoke(this, new ControlOpenEventArgs(control));
        }
    }
}
