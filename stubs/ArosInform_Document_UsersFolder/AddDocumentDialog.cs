// Stands in for the missing ArosInform_Document_UsersFolder library: the dialog that adds or edits an information-base
// document, owned by the form it is given.
using System;
using System.Windows.Forms;
using CommonDialogsInterfaces.Inform;

namespace ArosInform_Document_UsersFolder
{
    public class AddDocumentDialog : Form, IAddDocumentDialog
    {
        public AddDocumentDialog(Form owner, Guid id, Guid idParent, bool isEdit, string sourceTable, bool isReadonly)
        {
            Owner = owner;
            Enabled = !isReadonly;
        }
    }
}
