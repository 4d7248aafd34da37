/*
 * Declares the object estimate factories, parallel to the composite ones. A control creator builds
 * the estimate control and exposes a dialog creator for estimate, ending, section, charge and
 * local-estimate dialogs. Unlike the composite factory, every method here takes a ModalMode and a
 * read-only flag named redon or redonly.
 */
using System;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;

namespace CommonDialogsInterfaces.Object
{
    public interface IObjectEstimateControlCreator
    {
        /// <summary>
        /// The implementation must assign noWay because it is an out parameter. The caller reads it
        /// together with the control.
        /// </summary>
        Control CreateObjectEstimateControl (Guid idEst, Guid idParent, Boolean Readonly, out Boolean noWay);

        IDialogCreatorObject DialogCreator { get; }
    }

    public interface IDialogCreatorObject
    {
        /// <summary>
        /// Despite its name, this returns the object estimate dialog, IEditObjectEstimateDialog.
        /// </summary>
        IEditObjectEstimateDialog CreateEditCompositeEstimateDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idParent, ModalMode mode, Boolean redon);
    
        IEditObjectEndingDialog CreatEditObjectEndingDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, String nameForm, Boolean redon);

        IEditObjectSectionDialog CreatEditObjectSectionDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, ModalMode mode, String nameForm, Boolean redon);

        IEditObjectChargeDialog CreatEditObjectChargeDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, ModalMode mode, String nameForm, Boolean redon);

        IEditObjectEstimateLocalDialog CreatEditObjectEstimateLocalDialog (IzCaltabexEstimateMirror estimateMirror,
            Guid idSmeta, Guid idSection, Guid idItem, Guid idBefore, ModalMode mode, object roundTo, String nameForm,
            Boolean redonly);
    }
}
