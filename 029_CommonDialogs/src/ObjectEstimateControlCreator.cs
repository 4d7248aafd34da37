/*
 * Builds the object estimate grid control in edit mode. It creates a DialogCreatorObject on the
 * first call and keeps it in DialogCreator, so later controls reuse the same factory. noWay is
 * always false on return.
 */
using System;
using System.Windows.Forms;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Object;
using Object_Estimate_Dialog_Controls.EstimateGrid.Decorators;

namespace CommonDialogs
{
    public class ObjectEstimateControlCreator : IObjectEstimateControlCreator
    {
        public IDialogCreatorObject DialogCreator { get; private set; }

        public Control CreateObjectEstimateControl(Guid idEst, Guid idParent, bool Readonly, out bool noWay)
        {
            noWay = false;

            if(DialogCreator == null)
                DialogCreator = new DialogCreatorObject();

            MyEstimateControl control = new MyEstimateControl(idEst, idParent, ModalMode.Edit, null, null, Readonly,
                DialogCreator, null);

            return control;
        }
    }
}
