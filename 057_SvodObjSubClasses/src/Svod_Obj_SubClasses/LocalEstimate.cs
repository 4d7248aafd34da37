/*
 * Holds local estimate data edited in a modal dialog: the number, the name, five cost values, the
 * work-type choices with the selected one, the target section and ordinal, layout flags,
 * UsingEndings, UsingNds, ExistBeforeCreate and IsLocalEstimate.
 */
using System.Collections.Generic;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Interfaces;
using ZalviRix.CaltabexModal.Enums;

namespace Svod_Obj_SubClasses
{
    public class LocalEstimate : ModalEditForm
    {
        public LocalEstimate(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Sections
        public List<Section> Sections;        
        #endregion 

        #region Fields
        public string Number;
        public string Name;
        public double CostConstruction;
        public double CostAssembling;
        public double CostEquipment;
        public double CostOther;
        public double CostSalary;
        /// <summary>
        /// WorkType lists the choices and CurrentWorktype holds one of them as a string; nothing
        /// here checks that it belongs to the list.
        /// </summary>
        public List<string> WorkType;
        public string CurrentWorktype;

        #region Sections
        public Section CurrentSection;
        public int Npp;
        #endregion 

        #region Location
        public bool LocationTypePrice;
        public bool LocationTypeRazdel;
        public bool LocationOneColumn;
        #endregion

        #region Dobavit_v_smetu
        public bool UsingEndings;
        public bool UsingNds;
        public bool ExistBeforeCreate;
        public bool IsLocalEstimate;
        #endregion 
        #endregion

    }
}
