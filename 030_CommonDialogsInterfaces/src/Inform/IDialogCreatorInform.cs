/*
 * Declares the information-base factory, which inherits the folder and search factories so that
 * one object builds all three kinds of dialog. It creates document and user-folder dialogs, the
 * updates form, a user-folder tree view and an updates grid. Several methods receive an
 * IDialogCreatorInform, which lets the built dialogs create further dialogs through it.
 */
using System;
using System.Windows.Forms;
using ArosCommon;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.TableTemplate;
using CommonDialogsInterfaces.Folder;
using FenroTro.DaData;

namespace CommonDialogsInterfaces.Inform
{
    public interface IDialogCreatorInform : IDialogCreatorFolder, Find.IDialogCreatorFind
    {
        IAddDocumentDialog CreateAddDocumentDialog(Form owner, Guid id, Guid idParent,
        	Boolean isEdit, String sourceTable, Boolean isReadonly);

        IAddToUsersFolderDialog CreateAddToUsersFolderDialog(IDialogCreatorInform creatorFolder, 
            ModalMode mode, System.Collections.Generic.Dictionary<Guid, String> id, String name);

        IUpdatesFormDialog CreateUpdatesFormDialog (IDialogCreatorInform dialogs, ITalbeTrosManager messages,
            IConnectionCover con, ITableTemplate parentGrid, Control father);

        /// <summary>
        /// Header is passed by ref, so the implementation can change the caller's header string.
        /// </summary>
        ITreeViewBaseForTableTemplate CreateUserFolderTreeView (Guid parentRefreshId, string idParentColumn,
            IConnectionCover connection, String source_Table_Name, ref String Header, Control par);

        ITableTemplate UpdatesInformGrid (ITalbeTrosManager messages, Guid parentRefreshId, Control par, 
            IConnectionCover cover);
    }
}
