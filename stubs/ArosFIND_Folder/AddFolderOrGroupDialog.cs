// Stands in for the missing ArosFIND_Folder library: the dialog that adds a user folder or group under a
// parent; its caption is the text it is given.
using System;
using System.Windows.Forms;
using FenroTro.DaData;

namespace ArosFIND_Folder_UsersFolder
{
    public class AddFolderOrGroupDialog : Form
    {
        public AddFolderOrGroupDialog(string caption, Guid idParent, string idParentColumn, IConnectionCover cover, string type, Control par)
        {
            Text = caption;
        }
    }
}
