// Stands in for the missing ArosFIND_Folder library: the context menu of the user-folder tree (no items).
using System.Windows.Forms;

namespace ArosFIND_Folder_UsersFolder
{
    public class UF_ContextMenu
    {
        public UF_ContextMenu(UserFolderTreeView tree, Control par)
        {
            ContMenu = new ContextMenu();
        }

        public ContextMenu ContMenu { get; private set; }
    }
}
