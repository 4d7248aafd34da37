/*
 * Holds the values a calculated-line dialog edits: a label, a name, a comment flag, an ordinal and
 * marked cells, and five cost groups, each kept as a base value, a percent and a sum. It also
 * holds three radio-button choices, the section list with the selected section, and the sections
 * used as a percent base. Fields are public and start at their type defaults, so the lists are
 * null until assigned.
 */
using System.Collections.Generic;
using ArosModal;
using static ZalviRix.Enums;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.CaltabexModal.Interfaces;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Svod_Obj_SubClasses
{
    public class CalcString : ModalEditForm
    {
        public CalcString(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Others
        public string Label;
        public string Namy;
        public bool Comment;
        public int Npp;
        public List<Composite_Marked_Cell> ListMarkedCells;
        #endregion

        #region Grid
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
        #endregion

        #region Radio Buttons
        public result_put_to ResultPutTo;
        public PercentFromEnum PercentFrom;
        public CalculateAsEnum CalculateAs;
        #endregion

        #region Sections
        public List<Section> Sections;
        public Section CurrentSection;
        #endregion


        #region PercentFrom
        /// <summary>
        /// Wraps m_PercentFromSections with no copy or check, so later changes to a list that was
        /// set here show through this property.
        /// </summary>
        public List<Section> PercentFromSections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_PercentFromSections; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_PercentFromSections = value; }
        }
        #endregion

        #region private 
        private List<Section> m_PercentFromSections;
        #endregion

        /// <summary>
        /// Numbering starts at 1, so a CalculateAs field that was never assigned holds 0, which
        /// matches no member.
        /// </summary>
        public enum CalculateAsEnum { AsPercent = 1, AsSum = 2 }
        /// <summary>
        /// Only the first member is numbered; the rest follow on, so FromSmrSum is 2, FromLastSum
        /// is 3 and FromDetailedCells is 4.
        /// </summary>
        public enum PercentFromEnum { FromHeaderSum = 1, FromSmrSum, FromLastSum, FromDetailedCells }
    }
}
