/*
 * Adds to ModalEditForm two public strings, Name and KolichRaschetnEd, both null until a caller
 * sets them.
 */
using System.Windows.Forms;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Interfaces;
using ZalviRix.CaltabexModal.Enums;

namespace Svod_Obj_SubClasses
{
    public class SectionObject : ModalEditForm
    {
        public SectionObject(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Fields
        public string Name;
        public string KolichRaschetnEd;

        #endregion
    }
}
