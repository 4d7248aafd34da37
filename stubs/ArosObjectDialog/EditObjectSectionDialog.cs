// Stands in for the missing ArosObjectDialog library: the dialog of an object estimate's section.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;

namespace ArosObjectDialog
{
    public class EditObjectSectionDialog : Form, IEditObjectSectionDialog
    {
        public EditObjectSectionDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idSection, ModalMode mode, string nameForm, bool redon)
        {
            Text = nameForm;
            Enabled = !redon;
        }
    }
}
