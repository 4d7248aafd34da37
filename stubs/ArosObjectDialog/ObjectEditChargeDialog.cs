// Stands in for the missing ArosObjectDialog library: the dialog of an object estimate's charge line.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;

namespace ArosObject_Calc_String_Dialog
{
    public class ObjectEditChargeDialog : Form, IEditObjectChargeDialog
    {
        public ObjectEditChargeDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, string nameForm, bool redon)
        {
            Text = nameForm;
            Enabled = !redon;
        }
    }
}
