/*
 * Creates the object-estimate dialogs for the estimate and for its sections, endings, charges and
 * local estimates, each bound to an IzCaltabexEstimateMirror and keyed by Guid ids. Unlike the
 * composite creator, the estimate dialog here takes its ModalMode from the caller. Every method
 * returns a new, unshown dialog through its interface. ObjectEstimateControlCreator passes an
 * instance of this class into the object estimate grid control.
 */
using System;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ArosObject_Calc_String_Dialog;
using ArosObjectDialog;
using ArosObjectEstimateLocalDialog;
using CommonDialogsInterfaces.Object;

namespace CommonDialogs
{
    internal class DialogCreatorObject : IDialogCreatorObject
    {
        /// <summary>
        /// Despite its name this builds the object EstimateDialog. The method name has to match the
        /// IDialogCreatorObject member that it implements.
        /// </summary>
        public IEditObjectEstimateDialog CreateEditCompositeEstimateDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idParent, ModalMode mode, bool redon)
        {
            var dia = new EstimateDialog(estimateMirror, idSmeta, idParent, mode, redon);
            return dia as IEditObjectEstimateDialog;
        }

        public IEditObjectEndingDialog CreatEditObjectEndingDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta,
            Guid idSection, Guid idItem, ModalMode mode, string nameForm, bool redon)
        {
            var dia = new ObjectEndingDialog(estimateMirror, idSmeta, idSection, idItem, mode, nameForm, redon);
            return dia as IEditObjectEndingDialog;
        }

        public IEditObjectSectionDialog CreatEditObjectSectionDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta,
            Guid idSection, ModalMode mode, string nameForm, bool redon)
        {
            var dia = new EditObjectSectionDialog(estimateMirror, idSmeta, idSection, mode, nameForm, redon);
            return dia as IEditObjectSectionDialog;
        }

        public IEditObjectChargeDialog CreatEditObjectChargeDialog(IzCaltabexEstimateMirror estimateMirror, Guid idSmeta,
            Guid idSection, Guid idItem, ModalMode mode, string nameForm, bool redon)
        {
            var dia = new ObjectEditChargeDialog(estimateMirror, idSmeta, idSection, idItem, mode, nameForm, redon);
            // This method uses a direct cast, so a dialog lacking IEditObjectChargeDialog throws
            // InvalidCastException here, whereas the other methods would return null through as.
            return (IEditObjectChargeDialog)dia;            

        }

        public IEditObjectEstimateLocalDialog CreatEditObjectEstimateLocalDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, object roundTo, string nameForm,
            bool redonly)
        {
            // nameForm and roundTo are swapped into the constructor's order, as in the composite
            // local dialog.
            var dia = new EstimateLocalDialog(estimateMirror, idSmeta, idSection, idItem, idBefore, mode, nameForm,
                roundTo, redonly);
            return dia as IEditObjectEstimateLocalDialog;
        }
    }
}
