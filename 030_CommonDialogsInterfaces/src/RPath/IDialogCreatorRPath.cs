/*
 * Declares the factory for resource reference-book dialogs. The changers and the code-operation
 * dialogs take little or no input. The price, material, machine, engineer and worker windows are
 * built against a target DataRow and id, an IxCaltabexUndoRedoControl and a ModalMode. Every result is
 * disposable and shown with ShowDialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;

namespace CommonDialogsInterfaces.RPath
{
    public interface IDialogCreatorRPath
    {
        IWorkTypeChanger CreateWorkTypeChanger(DataTable tableRefTypeSystem);

        IRascVersChanger CreateRascVersChanger();

        ICreateCodifFromRes CreateCodifFromRes();

        ICodeOperationDialog CreateCodeOperation();

        IHandBookWindow CreatePrice(DataRow rowTarget, IxCaltabexUndoRedoControl handbookForm, System.Guid idTarget,
            object currentParObject, DataTable tableRefTypeSystem, ModalMode modalMode);

        /// <summary>
        /// Material and machine also take a price item and an isBasic flag. Here idTarget comes
        /// before handbookForm, the reverse of CreatePrice, so positional arguments must follow
        /// each signature.
        /// </summary>
        IHandBookWindow CreateMaterial(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm,
            object currentParObject, object priceItem, Boolean isBasic, ModalMode modalMode);

        IHandBookWindow CreateMachine(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm,
            object currentParObject, object priceItem, Boolean isBasic, ModalMode modalMode);

        IHandBookWindow CreateEngineer(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm,
            object currentParObject, object priceItem, ModalMode modalMode);

        IHandBookWindow CreateWorker(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm,
            object currentParObject, object priceItem, ModalMode modalMode);

        /// <summary>
        /// Returns IHandBookRootDialog, which adds Name and Code. It takes both DataTables plus an
        /// isRoot flag.
        /// </summary>
        IHandBookRootDialog CreateRoot(DataRow rowTarget, System.Guid idTarget, DataTable tableRefTypeSystem,
            DataTable tableRefType, IxCaltabexUndoRedoControl handbookForm, Boolean isRoot, object currentParObject, 
            ModalMode modalMode);
    }
}
