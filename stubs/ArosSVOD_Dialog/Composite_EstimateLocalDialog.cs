// Stands in for the missing ArosSVOD_Dialog library: the dialog of a local estimate's line in a composite estimate.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace ArosSVOD_Dialog
{
    public class Composite_EstimateLocalDialog : Form, IEditCompositeEstimateLocalDialog
    {
        public Composite_EstimateLocalDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, string nameForm, object roundTo, bool isReadonly, bool isInObjectEstimate)
        {
            Text = nameForm;
            Enabled = !isReadonly;
        }
    }
}
