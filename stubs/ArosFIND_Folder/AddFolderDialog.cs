// Stands in for the missing ArosFIND_Folder library: the dialog that names a new folder or renames one;
// FolderName is what its text box holds (the old name when renaming).
using System;
using System.Data;
using System.Windows.Forms;
using CommonDialogsInterfaces.Folder;
using static CommonTypes.Environment.Enums;

namespace ArosFIND_Folder
{
    public class AddFolderDialog : Form, IAddFolderDialog
    {
        private readonly TextBox nameBox = new TextBox { Dock = DockStyle.Top };

        public AddFolderDialog(bool isEdit, string name, Guid id, Guid idParent, Tables tableType, string idParentColumnName,
            IDbConnection connection, bool isFolderOrGroup)
        {
            Controls.Add(nameBox);
            if (isEdit) nameBox.Text = name;
        }

        public string FolderName { get { return nameBox.Text; } }
    }
}
