/*
 * Declares a folder dialog and its factory. The factory receives the table type, the parent column
 * name and a database connection. After ShowDialog the caller reads the entered name from
 * FolderName.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static CommonTypes.Environment.Enums;

namespace CommonDialogsInterfaces.Folder
{
    public interface IAddFolderDialog : System.IDisposable
    {
        DialogResult ShowDialog();
        String FolderName { get; }
    }

    public interface IDialogCreatorFolder
    {
        IAddFolderDialog CreateAddFolderDialog (Boolean isEdit, String name, Guid id, Guid idParent,
            Tables tableType, String idParentColumnName, IDbConnection connection, Boolean isFolderOrGroup);
    }
}
