/*
 * Describes a tree panel paired with a table template. It rebuilds itself, exposes its border
 * style and the Guid of the current parent if any, and handles the table's folder-creating event.
 */
using System;
using System.Windows.Forms;
using EvtaVo.Data;

namespace ZalviRix.TableTemplate
{
    public interface ITreeViewBaseForTableTemplate
    {
        void UpdateTree_new();

        BorderStyle TreeBorderStyle { get; set; }
        Guid? CurrentParentId { get; }

        void Table_List_Creating_Folder_Event(object sender, Table_Folder_EventArgs e);
    }
}
