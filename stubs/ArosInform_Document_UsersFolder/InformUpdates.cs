// Stands in for the missing ArosInform_Document_UsersFolder library: the form of the information base's updates.
using System.Windows.Forms;
using ArosCommon;
using CommonDialogsInterfaces.Inform;
using FenroTro.DaData;
using ZalviRix.TableTemplate;

namespace ArosInform_Document_UsersFolder
{
    public class InformUpdates : Form, IUpdatesFormDialog
    {
        public InformUpdates(IDialogCreatorInform dialogs, ITalbeTrosManager messages, IConnectionCover con, ITableTemplate parentGrid, Control father)
        {
        }
    }
}
