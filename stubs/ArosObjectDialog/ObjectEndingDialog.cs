// Stands in for the missing ArosObjectDialog library: the dialog of an object estimate's ending line.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;

namespace ArosObject_Calc_String_Dialog
{
    public class ObjectEndingDialog : Form, IEditObjectEndingDialog
    {
        public ObjectEndingDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, string nameForm, bool redon)
        {
            Text = nameForm;
            Enabled = !redon;
        }
    }
}
