/*
 * Builds the composite-estimate dialogs, each bound to the caller's IzCaltabexEstimateMirror and keyed
 * by Guid ids such as idSmeta, idSection, idItem and idBefore. Each method constructs a new dialog
 * and returns it through its interface without showing it, so the caller decides when to display
 * it. The class keeps no state. DialogsCompositeEstimateControlCreator passes an instance of it
 * into the composite estimate grid control.
 */
using System;
using System.Collections.Generic;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ArosSVOD_Dialog;
using CommonDialogsInterfaces.Composite;
using Composite_Estimate_Dialog;

namespace CommonDialogs
{
    internal class DialogCreatorComposite : IDialogCreatorComposite
    {
        public IEditCompositeEstimateDialog CreateEditCompositeEstimateDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idParent, bool isReadonly)
        {
            // The edit and add builders differ only in the ModalMode they pass: Edit here, Insert
            // in the add method. Because of as, a dialog type that lacked the interface would give
            // null instead of throwing.
            var composite_EstimateDialog = new Composite_EstimateDialog(estimateMirror, idSmeta, idParent,
                ModalMode.Edit, isReadonly);
            return composite_EstimateDialog as IEditCompositeEstimateDialog;
        }

        public IEditCompositeEstimateDialog CreateAddCompositeEstimateDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idParent, bool isReadonly)
        {
            // This uses the same constructor as the edit method with ModalMode.Insert, and
            // forwards idSmeta and idParent unchanged.
            var composite_EstimateDialog = new Composite_EstimateDialog(estimateMirror, idSmeta, idParent,
                ModalMode.Insert, isReadonly);
            return composite_EstimateDialog as IEditCompositeEstimateDialog;
        }

        public IEditCompositeEndingDialog CreateEditCompositeEndingDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, string nameForm, bool isReadonly)
        {
            var composite_EndingDialog = new Composite_EndingDialog(estimateMirror, idSmeta, idSection, idItem, mode,
                nameForm, isReadonly);
            return composite_EndingDialog as IEditCompositeEndingDialog;
        }

        public IEditCompositeCalcStringDialog CreatEditCompositeCalcStringDialog(IzCaltabexEstimateMirror esimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, string nameForm, bool isCalcString,
            List<Composite_Marked_Cell> listMarkedCells, bool isReadonly)
        {
            var composite_CalcStringDialog = new Composite_CalcStringDialog(esimateMirror, idSmeta, idSection, idItem,
                idBefore, mode, nameForm, isCalcString, listMarkedCells, isReadonly);
            return composite_CalcStringDialog as IEditCompositeCalcStringDialog;
        }

        public IEditCompositeSectionDialog CreatEditCompositeSectionDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, bool isReadonly)
        {
            // Unlike the other builders it gets no section, item, mode or form name, so only the
            // mirror, idSmeta and isReadonly reach the dialog.
            var composite_SectionDialog = new Composite_SectionDialog(estimateMirror, idSmeta, isReadonly);
            return composite_SectionDialog as IEditCompositeSectionDialog;
        }

        public IEditCompositeEstimateLocalDialog CreateCompositeEstimateLocalDialog(IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, object roundTo, string nameForm,
            bool isReadonly, bool isInObjectEstimate)
        {
            // The constructor takes nameForm before roundTo, the reverse of this method's
            // parameter order, so the two are swapped here. isInObjectEstimate is forwarded as
            // given.
            var dia = new Composite_EstimateLocalDialog(estimateMirror, idSmeta, idSection, idItem, idBefore, mode,
                nameForm, roundTo, isReadonly, isInObjectEstimate);
            return dia as IEditCompositeEstimateLocalDialog;
        }
    }
}
