/*
 * Lists the property names bound to the basic and index columns as static readonly strings whose
 * text matches the field name. Most columns come as a pair: a DG_Display… name for the shown value
 * and a …Editing name for the editor of the same column, so a new column normally needs both
 * entries. Several strings are identical to those in the other name classes, for example
 * DG_RowImage and the executor and note pairs.
 */
using System.Diagnostics.CodeAnalysis;

namespace MellaTix.DataProvider
{
    /// <summary>
    /// Содержит константы с именами свойств ModelWrapper'а для базовой группы столбцов и группы "Индексы"
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public static class DgBasicAndIndexNames
    {
        /// <summary>
        /// Same text as DgPropertiesNames.DG_RowImage. This field is static readonly rather than
        /// const, so it is read at run time and cannot appear in a switch case or an attribute
        /// argument.
        /// </summary>
        public static readonly string DG_RowImage = "DG_RowImage";
        /// <summary>
        /// An editing name cannot always be built by swapping Display for Editing: this pair's
        /// editing name keeps Display and reads DG_DisplayNppEditing.
        /// </summary>
        public static readonly string DG_DisplayNpp = "DG_DisplayNpp";
        public static readonly string DG_DisplayNppEditing = "DG_DisplayNppEditing";
        public static readonly string DG_DisplayCode = "DG_DisplayCode";
        public static readonly string DG_CodeEditing = "DG_CodeEditing";
        public static readonly string DG_DisplayName = "DG_DisplayName";
        public static readonly string DG_NameEditing = "DG_NameEditing";
        /// <summary>
        /// Volume and unit pairs. The cost pairs that follow use CostUnit for the per-unit group
        /// and CostAll for the totals group.
        /// </summary>
        public static readonly string DG_DisplayVolume = "DG_DisplayVolume";
        public static readonly string DG_VolumeEditing = "DG_VolumeEditing";
        public static readonly string DG_DisplayUnit = "DG_DisplayUnit";
        public static readonly string DG_UnitEditing = "DG_UnitEditing";
        /// <summary>
        /// The CostUnit group has five pairs in this order: All, SalaryWorkers, Machine, MSalary
        /// and Material.
        /// </summary>
        public static readonly string DG_DisplayBasicCostUnitAll = "DG_DisplayBasicCostUnitAll";
        public static readonly string DG_BasicCostUnitAllEditing = "DG_BasicCostUnitAllEditing";
        public static readonly string DG_DisplayBasicCostUnitSalaryWorkers = "DG_DisplayBasicCostUnitSalaryWorkers";
        public static readonly string DG_BasicCostUnitSalaryWorkersEditing = "DG_BasicCostUnitSalaryWorkersEditing";
        public static readonly string DG_DisplayBasicCostUnitMachine = "DG_DisplayBasicCostUnitMachine";
        public static readonly string DG_BasicCostUnitMachineEditing = "DG_BasicCostUnitMachineEditing";
        public static readonly string DG_DisplayBasicCostUnitMSalary = "DG_DisplayBasicCostUnitMSalary";
        public static readonly string DG_BasicCostUnitMSalaryEditing = "DG_BasicCostUnitMSalaryEditing";
        public static readonly string DG_DisplayBasicCostUnitMaterial = "DG_DisplayBasicCostUnitMaterial";
        public static readonly string DG_BasicCostUnitMaterialEditing = "DG_BasicCostUnitMaterialEditing";
        /// <summary>
        /// The CostAll group repeats the five CostUnit suffixes in the same order, so the two
        /// groups line up entry for entry.
        /// </summary>
        public static readonly string DG_DisplayBasicCostAll = "DG_DisplayBasicCostAll";
        public static readonly string DG_BasicCostAllEditing = "DG_BasicCostAllEditing";
        public static readonly string DG_DisplayBasicCostAllSalaryWorkers = "DG_DisplayBasicCostAllSalaryWorkers";
        public static readonly string DG_BasicCostAllSalaryWorkersEditing = "DG_BasicCostAllSalaryWorkersEditing";
        public static readonly string DG_DisplayBasicCostAllMachine = "DG_DisplayBasicCostAllMachine";
        public static readonly string DG_BasicCostAllMachineEditing = "DG_BasicCostAllMachineEditing";
        public static readonly string DG_DisplayBasicCostAllMSalary = "DG_DisplayBasicCostAllMSalary";
        public static readonly string DG_BasicCostAllMSalaryEditing = "DG_BasicCostAllMSalaryEditing";
        public static readonly string DG_DisplayBasicCostAllMaterial = "DG_DisplayBasicCostAllMaterial";
        public static readonly string DG_BasicCostAllMaterialEditing = "DG_BasicCostAllMaterialEditing";
        /// <summary>
        /// Copy these names from the fields rather than retyping them, because any string compared
        /// against them must match character for character.
        /// </summary>
        public static readonly string DG_DisplayBasicCostUnitEffotsWorkers = "DG_DisplayBasicCostUnitEffotsWorkers";
        public static readonly string DG_BasicCostUnitEffotsWorkersEditing = "DG_BasicCostUnitEffotsWorkersEditing";
        public static readonly string DG_DisplayBasicCostAllEffotsWorkers = "DG_DisplayBasicCostAllEffotsWorkers";
        public static readonly string DG_BasicCostAllEffotsWorkersEditing = "DG_BasicCostAllEffotsWorkersEditing";
        public static readonly string DG_DisplayBasicCostUnitEffotMachinists = "DG_DisplayBasicCostUnitEffotMachinists";
        public static readonly string DG_BasicCostUnitEffotsMachinistsEditing = "DG_BasicCostUnitEffotsMachinistsEditing";
        public static readonly string DG_DisplayBasicCostAllEffotsMachinists = "DG_DisplayBasicCostAllEffotsMachinists";
        public static readonly string DG_BasicCostAllEffotsMachinistsEditing = "DG_BasicCostAllEffotsMachinistsEditing";
        /// <summary>
        /// This pair has the same text as the average-discharge pair in DgResourcePropertiesNames.
        /// </summary>
        public static readonly string DG_DisplayAverageDischargeWorkers = "DG_DisplayAverageDischargeWorkers";
        public static readonly string DG_AverageDischargeWorkersEditing = "DG_AverageDischargeWorkersEditing";
        /// <summary>
        /// The executor and note pairs close the list, and the same two pairs end
        /// DgSuaPropertiesNames and DgResourcePropertiesNames with identical text.
        /// </summary>
        public static readonly string DG_DisplayExecutor = "DG_DisplayExecutor";
        public static readonly string DG_ExecutorEditing = "DG_ExecutorEditing";
        public static readonly string DG_DisplayNote = "DG_DisplayNote";
        public static readonly string DG_NoteEditing = "DG_NoteEditing";
    }
}
