// Stands in for the missing ArosObjectDialog library: the object estimate grid control, opened on an
// estimate (IdEst) with its dialog creator; read-only it takes no input.
using System;
using System.Windows.Forms;
using ArosCommon;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;

namespace Object_Estimate_Dialog_Controls.EstimateGrid.Decorators
{
    public class MyEstimateControl : UserControl
    {
        public MyEstimateControl(Guid idEst, Guid idParent, ModalMode mode, IzCaltabexEstimateMirror mirror, Form owner,
            bool isReadonly, IDialogCreatorObject dialogCreator, ITalbeTrosManager messages)
        {
            DialogCreator = dialogCreator;
            ReadOnly = isReadonly;
            Enabled = !isReadonly;
            IdEst = idEst;
        }

        public Guid IdEst { get; private set; }

        public IDialogCreatorObject DialogCreator { get; private set; }
        public bool ReadOnly { get; private set; }
    }
}
