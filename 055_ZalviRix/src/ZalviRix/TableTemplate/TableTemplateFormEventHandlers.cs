/*
 * Handlers of the ITableTemplate events: folder events carry Table_Folder_EventArgs, a change of
 * the current row carries Table_Row_EventArgs, and Refresh carries no data.
 */
using System;
using ZalviRix.TableTemplate;

namespace ZalviRix.TableTemplateForm
{
    public delegate void Table_Deleting_Folder_EventHandler(object sender, Table_Folder_EventArgs e);

    public delegate void Table_Current_Cell_Change_EventHandler(object sender, Table_Row_EventArgs e);

    public delegate void Table_Refresh_EventHandler(object sender, EventArgs e);

    public delegate void Table_Editing_Folder_EventHandler(object sender, Table_Folder_EventArgs e);

    public delegate void Table_Double_Folder_EventHandler(object sender, Table_Folder_EventArgs e);

    public delegate void Table_Creating_Folder_EventHandler(object sender, Table_Folder_EventArgs e);
}
