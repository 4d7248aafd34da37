/*
 * Declares the composite estimate factories. A control creator builds the embedded estimate
 * control and exposes a dialog creator. That dialog creator builds the edit, add, ending,
 * calculation-string, section and local-estimate dialogs. Every dialog factory receives the same
 * IzCaltabexEstimateMirror and estimate id, and a read-only flag that is passed through to the dialog.
 */
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;

namespace CommonDialogsInterfaces.Composite
{
    public interface ICompositeEstimateControlCreator
    {
        /// <summary>
        /// The implementation must assign noWay because it is an out parameter. The caller reads it
        /// alongside the returned control.
        /// </summary>
        Control CreateCompositeEstimateControl (Guid idEst, Guid idParent, Boolean Readonly, out Boolean noWay);

        IDialogCreatorComposite DialogCreator { get; }
    }

    public interface IDialogCreatorComposite
    {
        IEditCompositeEstimateDialog CreateEditCompositeEstimateDialog (IzCaltabexEstimateMirror estimateMirror, Guid idSmeta,
            Guid idParent, Boolean isReadonly);

        IEditCompositeEstimateDialog CreateAddCompositeEstimateDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idParent, Boolean isReadonly);

        IEditCompositeEndingDialog CreateEditCompositeEndingDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, String nameForm, Boolean isReadonly);

        /// <summary>
        /// The marked-cell list goes in here. The dialog exposes it again through
        /// get_list_marked_cells, so the caller can read it after ShowDialog.
        /// </summary>
        IEditCompositeCalcStringDialog CreatEditCompositeCalcStringDialog (IzCaltabexEstimateMirror esimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, String nameForm, Boolean isCalcString,
            System.Collections.Generic.List<Composite_Marked_Cell> listMarkedCells, Boolean isReadonly);

        IEditCompositeSectionDialog CreatEditCompositeSectionDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, bool isReadonly);

        /// <summary>
        /// roundTo is typed object, so the rounding value's type is left to the implementation.
        /// </summary>
        IEditCompositeEstimateLocalDialog CreateCompositeEstimateLocalDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, object roundTo, String nameForm,
            bool isReadonly, Boolean isInObjectEstimate);
    }
}
