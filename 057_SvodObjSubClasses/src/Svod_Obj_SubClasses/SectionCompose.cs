/*
 * Adds to ModalEditForm only a public Section list, which stays null until assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Interfaces;
using ZalviRix.CaltabexModal.Enums;

namespace Svod_Obj_SubClasses
{
    public class SectionCompose : ModalEditForm
    {
        public SectionCompose(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        public List<Section> Sections;
    }
}
