/*
 * Creates the reference-book windows for price, material, machine, engineer, worker and root
 * entries, plus three parameterless tools. Each window receives the target DataRow and its Guid,
 * the IxCaltabexUndoRedoControl of the handbook form, the current parent object and a ModalMode. Each
 * method forwards these to the constructor in its own parameter order. Nothing is cached, so every
 * call returns a new instance.
 */
using System.Data;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.RPath;

namespace CommonDialogs
{
    public class DialogCreatorRPath : IDialogCreatorRPath
    {
        public IWorkTypeChanger CreateWorkTypeChanger(DataTable tableRefTypeSystem)
        {
            return new WorkTypeChanger(tableRefTypeSystem);
        }

        public IRascVersChanger CreateRascVersChanger()
        {
            return new RascVersChanger();
        }

        public ICreateCodifFromRes CreateCodifFromRes()
        {
            return new CreateCodifFromRes();
        }

        public ICodeOperationDialog CreateCodeOperation()
        {
            return new CodeOperationDia();
        }

        public IHandBookWindow CreatePrice(DataRow rowTarget, IxCaltabexUndoRedoControl handbookForm, System.Guid idTarget, object currentParObject,
            DataTable tableRefTypeSystem, ModalMode modalMode)
        {
            // Price takes handbookForm before idTarget, while material, machine, engineer and
            // worker take idTarget first, so callers must follow each signature. Price also gets
            // tableRefTypeSystem instead of a priceItem.
            return new PriceWindow(rowTarget, handbookForm, idTarget, currentParObject, tableRefTypeSystem, modalMode);
        }

        public IHandBookWindow CreateMaterial(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm,
            object currentParObject, object priceItem, bool isBasic, ModalMode modalMode)
        {
            // Only the material and machine windows take isBasic. The engineer and worker windows
            // get the same arguments without it.
            return new MaterialWindow(rowTarget, idTarget, handbookForm, currentParObject, priceItem, isBasic, modalMode);
        }

        public IHandBookWindow CreateMachine(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, bool isBasic, ModalMode modalMode)
        {
            return new MachineWindow(rowTarget, idTarget, handbookForm, currentParObject, priceItem, isBasic, modalMode);
        }

        public IHandBookWindow CreateEngineer(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm,
            object currentParObject, object priceItem, ModalMode modalMode)
        {
            return new EngineerWindow(rowTarget, idTarget, handbookForm, currentParObject, priceItem, modalMode);
        }

        public IHandBookWindow CreateWorker(DataRow rowTarget, System.Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, ModalMode modalMode)
        {
            return new WorkerWindow(rowTarget, idTarget, handbookForm, currentParObject, priceItem, modalMode);
        }
        public IHandBookRootDialog CreateRoot(DataRow rowTarget, System.Guid idTarget, DataTable tableRefTypeSystem, DataTable tableRefType,
            IxCaltabexUndoRedoControl handbookForm, bool isRoot, object currentParObject, ModalMode modalMode)
        {
            // Only the root window gets both reference tables and the isRoot flag, and it is
            // returned as an IHandBookRootDialog rather than an IHandBookWindow.
            return new RootWindow(rowTarget, idTarget, tableRefTypeSystem, tableRefType, handbookForm, isRoot, currentParObject, modalMode);
        }
    }
}
