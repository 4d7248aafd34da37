// Stands in for the missing ArosInform_Document_UsersFolder library: the dialog that puts the given documents into a user
// folder; its caption is the name it is given.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonDialogsInterfaces.Inform;
using ZalviRix.CaltabexModal.Enums;

namespace ArosInform_Document_UsersFolder
{
    public class AddToUsersFolderDialog : Form, IAddToUsersFolderDialog
    {
        public AddToUsersFolderDialog(IDialogCreatorInform creatorFolder, ModalMode mode, Dictionary<Guid, string> id, string name)
        {
            Text = name;
        }
    }
}
