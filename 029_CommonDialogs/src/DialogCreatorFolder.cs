/*
 * Creates a folder dialog by forwarding every argument unchanged to a new AddFolderDialog,
 * including the IDbConnection and the parent-id column name, and returns the dialog unshown.
 */
using System;
using System.Data;
using CommonDialogsInterfaces.Folder;
using static CommonTypes.Environment.Enums;
using ArosFIND_Folder;

namespace CommonDialogs
{
    public class DialogCreatorFolder : IDialogCreatorFolder
    {
        public IAddFolderDialog CreateAddFolderDialog(bool isEdit, string name, Guid id, Guid idParent, Tables tableType,
            string idParentColumnName, IDbConnection connection, bool isFolderOrGroup)
        {
            return new AddFolderDialog(isEdit, name, id, idParent, tableType, idParentColumnName, connection,
                isFolderOrGroup);
        }
    }
}
