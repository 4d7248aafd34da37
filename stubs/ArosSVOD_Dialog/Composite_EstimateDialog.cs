// Stands in for the missing ArosSVOD_Dialog library: the dialog of a composite estimate's parameters, opened
// to edit one or to add one (Mode).
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace ArosSVOD_Dialog
{
    public class Composite_EstimateDialog : Form, IEditCompositeEstimateDialog
    {
        public Composite_EstimateDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idParent, ModalMode mode, bool isReadonly)
        {
            Mode = mode;
            Enabled = !isReadonly;
        }

        public ModalMode Mode { get; private set; }
    }
}
