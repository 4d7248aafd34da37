// Stands in for the missing ArosSVOD_Dialog library: the dialog of a composite estimate's ending line.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace ArosSVOD_Dialog
{
    public class Composite_EndingDialog : Form, IEditCompositeEndingDialog
    {
        public Composite_EndingDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, string nameForm, bool isReadonly)
        {
            Text = nameForm;
            Enabled = !isReadonly;
        }
    }
}
