/*
 * Builds the composite estimate grid control in edit mode. It creates one DialogCreatorComposite
 * on the first call and reuses it on later calls, so every control from this creator shares the
 * same dialog factory.
 */
using System;
using System.Windows.Forms;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;
using Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators;

namespace CommonDialogs
{
    public class DialogsCompositeEstimateControlCreator : ICompositeEstimateControlCreator
    {
        public IDialogCreatorComposite DialogCreator { get; private set; }

        public Control CreateCompositeEstimateControl(Guid idEst, Guid idParent, bool Readonly, out bool noWay)
        {
            // noWay is always false on return.
            noWay = false;

            if(DialogCreator == null)
                DialogCreator = new DialogCreatorComposite();

            MyEstimateControl control = new MyEstimateControl(idEst, idParent, ModalMode.Edit, null, null, Readonly,
                DialogCreator, null);

            return control;
        }
    }
}
