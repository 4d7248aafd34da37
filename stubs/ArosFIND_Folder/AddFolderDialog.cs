// Stands in for the missing ArosFIND_Folder library: the dialog that names a new folder or renames one;
// FolderName is what its text box holds (the old name when renaming); OK (Enter) confirms it, Cancel (Esc) drops it.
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
        private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        private readonly Button cancelButton = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };

        public AddFolderDialog(bool isEdit, string name, Guid id, Guid idParent, Tables tableType, string idParentColumnName,
            IDbConnection connection, bool isFolderOrGroup)
        {
            Controls.Add(nameBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            if (isEdit) nameBox.Text = name;
        }

        public string FolderName { get { return nameBox.Text; } }
    }
}
