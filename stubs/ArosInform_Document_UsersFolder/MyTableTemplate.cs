// Stands in for the missing ArosInform_Document_UsersFolder library: the table template of the updates grid. It keeps its
// current parent and a row of buttons whose clicks it passes on; the table's rows are not read,
// and the grid operations do nothing.
using System;
using System.Windows.Forms;
using ArosCommon;
using FenroTro.DaData;
using ZalviRix;
using ZalviRix.Find;
using ZalviRix.TableTemplate;
using ZalviRix.TableTemplateForm;

namespace ArosInform_Document_UsersFolder
{
    public class MyTableTemplate : UserControl, ITableTemplate
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        public MyTableTemplate(string tableName, ITalbeTrosManager messages)
        {
            Name = tableName;
            Controls.Add(buttons);
        }

        public event EventHandler ButtonsClick;

        public void SetCountButtons(int count)
        {
            buttons.Controls.Clear();
            for (int i = 0; i < count; i++)
            {
                var button = new Button();
                button.Click += (sender, e) => ButtonsClick?.Invoke(sender, e);
                buttons.Controls.Add(button);
            }
        }

        public void RefreshButtons()
        {
            foreach (Control button in buttons.Controls) button.Enabled = true;
        }

        public void InitGrid(IConnectionCover cover, Guid parentRefreshId)
        {
            CurrentParent = parentRefreshId;
            Load();
        }

        public Guid CurrentParent { get; set; }
        public Guid? CurrentRow { get { return null; } }
        public void Pre_Refresh() { Refresh_Event?.Invoke(this, EventArgs.Empty); }
        public void ClearListMark() { }
        public void Copy() { }
        public void Paste() { }
        public void Undo() { }
        public void Redo() { }
        public void pre_CreateItem() { }
        public void PRE_Save() { }
        public void Load() { }
        public void Find() { }
        public void frfr_Go_Event(object sender, FindGoEventArgs e) { }

        public event Table_Deleting_Folder_EventHandler Deleting_Folder_Event;
        public event Table_Current_Cell_Change_EventHandler Current_Cell_change_Event;
        public event Table_Refresh_EventHandler Refresh_Event;
        public event Table_Editing_Folder_EventHandler Editing_Folder_Event;
        public event Table_Double_Folder_EventHandler Double_Folder_Event;
        public event Table_Creating_Folder_EventHandler Creating_Folder_Event;
        public event CurrentGuidChangeEventHandler CurrentGuidChangeEvent;

        public Guid get_Current_Root() { return CurrentParent; }
        public void call_Current_Guid_change_Event() { CurrentGuidChangeEvent?.Invoke(this, EventArgs.Empty); }
    }
}
