// Stands in for the missing ArosSVOD_Dialog library: the composite estimate grid control, opened on an
// estimate with its dialog creator; read-only it takes no input.
using System;
using System.Windows.Forms;
using ArosCommon;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators
{
    public class MyEstimateControl : UserControl
    {
        public MyEstimateControl(Guid idEst, Guid idParent, ModalMode mode, IzCaltabexEstimateMirror mirror, Form owner,
            bool isReadonly, IDialogCreatorComposite dialogCreator, ITalbeTrosManager messages)
        {
            DialogCreator = dialogCreator;
            ReadOnly = isReadonly;
            Enabled = !isReadonly;
        }

        public IDialogCreatorComposite DialogCreator { get; private set; }
        public bool ReadOnly { get; private set; }
    }
}
