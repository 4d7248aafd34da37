// Stands in for the missing ArosSVOD_Dialog library: the dialog of a composite estimate's sections.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace ArosSVOD_Dialog
{
    public class Composite_SectionDialog : Form, IEditCompositeSectionDialog
    {
        public Composite_SectionDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, bool isReadonly)
        {
            Enabled = !isReadonly;
        }
    }
}
