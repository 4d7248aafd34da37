/*
 * Holds what a coefficient-line dialog edits: a label, a name, a type, a line number and a comment
 * flag, one double per cost group including CostSalary, the result target and the sections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.CaltabexModal.Interfaces;
using static ZalviRix.Enums;

namespace Svod_Obj_SubClasses
{
    public class KoeffObj : ModalEditForm
    {
        public KoeffObj(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Fields
        public string Label;
        public string NameKoef;
        /// <summary>
        /// Starts at -1, so a Type that was never touched differs from one assigned 0.
        /// </summary>
        public int Type = -1;
        public int LineNumber;
        public bool Comment;

        public double CostConstruction;
        public double CostAssembling;
        public double CostEquipment;
        public double CostOther;
        public double Exact;
        public double CostSalary;

        public result_put_to ResultPutTo;

        #region Sections
        public List<Section> Sections;
        public Section CurrentSection;
        #endregion 

        #endregion
    }

}
