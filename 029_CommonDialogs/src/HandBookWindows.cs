/*
 * The resource reference-book windows that DialogCreatorRPath creates (their source is not in the
 * repository: plain forms). Each keeps the row it edits and the mode it was opened in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.RPath;

namespace CommonDialogs
{
    public class HandBookWindow : Form, IHandBookWindow
    {
        public HandBookWindow(DataRow rowTarget, ModalMode modalMode)
        {
            RowTarget = rowTarget;
            Mode = modalMode;
        }

        public DataRow RowTarget { get; private set; }
        public ModalMode Mode { get; private set; }
    }

    public class PriceWindow : HandBookWindow
    {
        public PriceWindow(DataRow rowTarget, IxCaltabexUndoRedoControl handbookForm, Guid idTarget, object currentParObject,
            DataTable tableRefTypeSystem, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class MaterialWindow : HandBookWindow
    {
        public MaterialWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, bool isBasic, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class MachineWindow : HandBookWindow
    {
        public MachineWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, bool isBasic, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class EngineerWindow : HandBookWindow
    {
        public EngineerWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class WorkerWindow : HandBookWindow
    {
        public WorkerWindow(DataRow rowTarget, Guid idTarget, IxCaltabexUndoRedoControl handbookForm, object currentParObject,
            object priceItem, ModalMode modalMode) : base(rowTarget, modalMode) { }
    }

    public class RootWindow : HandBookWindow, IHandBookRootDialog
    {
        public RootWindow(DataRow rowTarget, Guid idTarget, DataTable tableRefTypeSystem, DataTable tableRefType,
            IxCaltabexUndoRedoControl handbookForm, bool isRoot, object currentParObject, ModalMode modalMode)
            : base(rowTarget, modalMode) { }

        public string Code { get; set; }
    }
}
