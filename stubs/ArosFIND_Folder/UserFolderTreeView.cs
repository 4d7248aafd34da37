// Stands in for the missing ArosFIND_Folder library: the tree of user folders beside a table template. Its
// root is the parent it is opened on, captioned with the header; the folders themselves are not read.
using System;
using System.Windows.Forms;
using FenroTro.DaData;
using ZalviRix.TableTemplate;

namespace ArosFIND_Folder_UsersFolder
{
    public class UserFolderTreeView : TreeView, ITreeViewBaseForTableTemplate
    {
        private readonly Guid parentRefreshId;
        private readonly string header;

        public UserFolderTreeView(Guid parentRefreshId, string idParentColumn, IConnectionCover connection, string source_Table_Name, ref string Header)
        {
            this.parentRefreshId = parentRefreshId;
            header = Header;
        }

        public void InitTreeView()
        {
            UpdateTree_new();
        }

        public void UpdateTree_new()
        {
            Nodes.Clear();
            SelectedNode = Nodes.Add(header);
            SelectedNode.Tag = parentRefreshId;
        }

        public BorderStyle TreeBorderStyle { get { return BorderStyle; } set { BorderStyle = value; } }

        public Guid? CurrentParentId { get { return SelectedNode == null ? (Guid?)null : (Guid)SelectedNode.Tag; } }

        public void Table_List_Creating_Folder_Event(object sender, Table_Folder_EventArgs e)
        {
            UpdateTree_new();
        }
    }
}
