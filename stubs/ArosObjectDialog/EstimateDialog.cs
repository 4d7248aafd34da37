// Stands in for the missing ArosObjectDialog library: the dialog of an object estimate's parameters.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;

namespace ArosObjectDialog
{
    public class EstimateDialog : Form, IEditObjectEstimateDialog
    {
        public EstimateDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idParent, ModalMode mode, bool redon)
        {
            Mode = mode;
            Enabled = !redon;
        }

        public ModalMode Mode { get; private set; }
    }
}
