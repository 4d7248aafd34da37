/*
 * Gathers in one object the folder, search, document, user-folder and updates dialogs, with the
 * folder and find members repeating DialogCreatorFolder and DialogCreatorFind. Both
 * CommonTypes.Environment.Enums and xArosFind.Types are imported and each declares Tables, so
 * those members name their Tables type in full. UpdatesInformGrid and CreateUserFolderTreeView do
 * more than construct: they configure the grid or tree, wire its buttons or context menu and
 * initialise it before returning it.
 */
using System;
using System.Collections.Generic;
using CommonDialogsInterfaces.Folder;
using CommonDialogsInterfaces.Inform;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.TableTemplate;
using ArosInform_Document_UsersFolder;
using static CommonTypes.Environment.Enums;
using System.Data;
using ArosCommon;
using ArosFIND_Folder_UsersFolder;
using ArosFIND_Folder;
using System.Windows.Forms;
using FenroTro.DaData;
using CommonDialogsInterfaces.Find;
using static xArosFind.Types;
using ArosCommon.FindFilter;
using ZalviRix;

namespace CommonDialogs
{
    /// <summary>
    /// Because it implements all three interfaces, one instance can be passed wherever a folder,
    /// find or inform creator is expected.
    /// </summary>
    public class DialogCreatorInform : IDialogCreatorInform, IDialogCreatorFolder, IDialogCreatorFind
    {

        #region Реализация IDialogCreatorFolder

        public IAddFolderDialog CreateAddFolderDialog(bool isEdit, string name, Guid id, Guid idParent, CommonTypes.Environment.Enums.Tables tableType,
            string idParentColumnName, IDbConnection connection, bool isFolderOrGroup)
        {
            return new AddFolderDialog(isEdit, name, id, idParent, tableType, idParentColumnName, connection,
                isFolderOrGroup);
        }

        #endregion



        #region Реализация IDialogCreatorFind

        public IFindDialog CreateFindDialog(string headerText, xArosFind.Types.Tables tableTyp)
        {
            return new FindDialog(headerText, tableTyp);
        }

        public IFindDialog CreateFindDialog(string headerText, xArosFind.Types.Tables tableTyp, Control father, Guid selectedNodeId,
            Guid idParent)
        {
            return new FindDialog(headerText, tableTyp, father, selectedNodeId, idParent);
        }

        public IFindDialog CreateFindDialog(string headerText, xArosFind.Types.Tables tableTyp, TreeView treee, Func<int> currentZone,
            IFindFilter documentFilter)
        {
            return new FindDialog(headerText, tableTyp, treee, currentZone, documentFilter);
        }

        public IFindDialog CreateFindDialog(string headerText, xArosFind.Types.Tables tableTyp,
            ICurrentParentInformationForFind currentParentInfo)
        {
            return new FindDialog(headerText, tableTyp, currentParentInfo);
        }

        public IFindDialog CreateFindDialog(string headerText, xArosFind.Types.Tables tableTyp, Control father,
            ICurrentParentInformationForFind currentParentInfo, Func<int> currentZone)
        {
            return new FindDialog(headerText, tableTyp, father, currentParentInfo, currentZone);
        }

        #endregion
        /// <summary>
        /// sourceTable is a plain table-name string rather than either Tables enum, and it is
        /// passed through with the other arguments.
        /// </summary>
        public IAddDocumentDialog CreateAddDocumentDialog(Form owner, Guid id, Guid idParent, bool isEdit, string sourceTable, bool isReadonly)
        {
            return new AddDocumentDialog(owner, id, idParent, isEdit, sourceTable, isReadonly);
        }

        public IAddToUsersFolderDialog CreateAddToUsersFolderDialog(IDialogCreatorInform creatorFolder, ModalMode mode, Dictionary<Guid, string> id, string name)
        {
            // id is a Guid-to-string dictionary and is passed whole, not as a single id.
            return new AddToUsersFolderDialog(creatorFolder, mode, id, name);
        }

        /// <summary>
        /// идет через ArosTableTemlatem2 создается грид для таблицы dir_type_system
        /// </summary>        
        public ITableTemplate UpdatesInformGrid(ITalbeTrosManager messages, Guid parentRefreshId, Control par, IConnectionCover cover)
        {
            // The grid is keyed by the table's name (Tables has no member for dir_type_system).
            MyTableTemplate T = new MyTableTemplate("dir_type_system",messages);
            T.BorderStyle = BorderStyle.FixedSingle;
            T.SetCountButtons(2);
            // The handler ignores sender and e, so a click on either of the two buttons opens the
            // same group dialog under parentRefreshId. ShowDialog blocks until that dialog closes,
            // so RefreshButtons runs only after the user has finished.
            T.ButtonsClick += (sender, e) =>
            {
                using (var dlg = new AddFolderOrGroupDialog("Имя группы документов", parentRefreshId, Constants.nameIdParentColumnGroupFolder,
                    cover, Constants.nameTypeUserGroupF, par))
                {
                    dlg.ShowDialog();
                }

                T.RefreshButtons();
              
            };
            // InitGrid runs last, after the border, buttons and click handler are in place, and it
            // receives cover and parentRefreshId.
            T.InitGrid(cover, parentRefreshId);
            return T;
        }

        public ITreeViewBaseForTableTemplate CreateUserFolderTreeView(Guid parentRefreshId, string idParentColumn, IConnectionCover connection,
            string source_Table_Name, ref string Header, Control par)
        {
            // Header is passed by ref, so a value that the constructor assigns to it reaches the
            // caller's variable.
            UserFolderTreeView ret = new UserFolderTreeView(parentRefreshId, idParentColumn, connection, source_Table_Name, ref Header);            
            ret.InitTreeView();
            // The context menu is attached only after InitTreeView. UF_ContextMenu gets both the
            // tree and par, and only its ContMenu is kept.
            ret.ContextMenu = new UF_ContextMenu(ret, par).ContMenu;
            return ret;
        }

        public IUpdatesFormDialog CreateUpdatesFormDialog(IDialogCreatorInform dialogs, ITalbeTrosManager messages, IConnectionCover con, ITableTemplate parentGrid,
            Control father)
        {
            return new InformUpdates(dialogs, messages, con, parentGrid,father);
        }
    }
}
