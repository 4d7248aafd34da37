/*
 * Holds the values an ending-line dialog edits: a label, a name, a line number with its maximum
 * and a comment flag. It also holds six cost groups, each kept as a base value, a percent and a
 * sum, with CostSalary added beside the groups of CalcString, and the section list with the
 * selected section and an ending type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Interfaces;
using System.Runtime.CompilerServices;

namespace Svod_Obj_SubClasses
{
	public class EndObject : ModalEditForm
    {
        public EndObject(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ZalviRix.CaltabexModal.Enums.ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Fields
        public string Label;
        public string NameEnd;
        /// <summary>
        /// LineNumber and MaximumLineNumber are plain ints; nothing here ties one to the other.
        /// </summary>
        public int LineNumber;
        public bool Comment;
        public int MaximumLineNumber;

        #region Costs
       
        public double CostConstruction;
        public double CostConstructionPercent;
        public double CostConstructionSum;

        public double CostAssembling;
        public double CostAssemblingPercent;
        public double CostAssemblingSum;

        public double CostEquipment;
        public double CostEquipmentPercent;
        public double CostEquipmentSum;

        public double CostOther;
        public double CostOtherPercent;
        public double CostOtherSum;

        public double Exact;
        public double ExactPercent;
        public double ExactSum;

        public double CostSalary;
        public double CostSalaryPercent;
        public double CostSalarySum;
        #endregion

        #region Sections
        public List<Section> Sections;
        public Section CurrentSection;
        #endregion 

        /// <summary>
        /// This is the only field with an initializer: each new instance starts with type 1, while
        /// every other field starts at its default.
        /// </summary>
        public byte CurrentEndType = 1;
        #endregion
    }
}
