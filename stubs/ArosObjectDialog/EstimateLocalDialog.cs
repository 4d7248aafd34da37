// Stands in for the missing ArosObjectDialog library: the dialog of a local estimate's line in an object estimate.
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;

namespace ArosObjectEstimateLocalDialog
{
    public class EstimateLocalDialog : Form, IEditObjectEstimateLocalDialog
    {
        public EstimateLocalDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, string nameForm, object roundTo, bool redonly)
        {
            Text = nameForm;
            Enabled = !redonly;
        }
    }
}
