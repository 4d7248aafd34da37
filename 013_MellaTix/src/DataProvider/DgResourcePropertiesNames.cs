/*
 * Lists the property names for the resource grid columns, all as static readonly strings equal to
 * their field names. Besides the shared row image, number, code, name, unit, executor and note
 * pairs, it adds per-one and per-project volume, average discharge, and basic and current cost
 * pairs for Unit and All.
 */
using System.Diagnostics.CodeAnalysis;

namespace MellaTix.DataProvider
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public static class DgResourcePropertiesNames
    {
        /// <summary>
        /// Unit comes after the volume pairs here, while the other two column classes list it
        /// earlier. Field order has no effect on any value.
        /// </summary>
        public static readonly string DG_RowImage = "DG_RowImage";
        public static readonly string DG_DisplayNpp = "DG_DisplayNpp";
        public static readonly string DG_DisplayNppEditing = "DG_DisplayNppEditing";
        public static readonly string DG_DisplayCode = "DG_DisplayCode";
        public static readonly string DG_CodeEditing = "DG_CodeEditing";
        public static readonly string DG_DisplayName = "DG_DisplayName";
        public static readonly string DG_NameEditing = "DG_NameEditing";
        public static readonly string DG_DisplayResourceVolumeByOne = "DG_DisplayResourceVolumeByOne";
        public static readonly string DG_ResourceVolumeByOneEditing = "DG_ResourceVolumeByOneEditing";
        public static readonly string DG_DisplayResourceVolumeByProject = "DG_DisplayResourceVolumeByProject";
        public static readonly string DG_ResourceVolumeByProjectEditing = "DG_ResourceVolumeByProjectEditing";
        public static readonly string DG_DisplayUnit = "DG_DisplayUnit";
        public static readonly string DG_UnitEditing = "DG_UnitEditing";
        public static readonly string DG_DisplayAverageDischargeWorkers = "DG_DisplayAverageDischargeWorkers";
        public static readonly string DG_AverageDischargeWorkersEditing = "DG_AverageDischargeWorkersEditing";
        /// <summary>
        /// In the cost pairs the word order differs between the display and editing names, as in
        /// ResourceBasicCostUnitCommon against ResourceCostBasicUnitCommon, so take each string
        /// from its own field.
        /// </summary>
        public static readonly string DG_DisplayResourceBasicCostUnitCommon = "DG_DisplayResourceBasicCostUnitCommon";
        public static readonly string DG_ResourceCostBasicUnitCommonEditing = "DG_ResourceCostBasicUnitCommonEditing";
        public static readonly string DG_DisplayResourceBasicCostAllCommon = "DG_DisplayResourceBasicCostAllCommon";
        public static readonly string DG_ResourceBasicCostAllCommonEditing = "DG_ResourceBasicCostAllCommonEditing";
        /// <summary>
        /// The current-cost pairs repeat the basic-cost pairs with Current in place of Basic,
        /// keeping the same Unit and All split.
        /// </summary>
        public static readonly string DG_DisplayResourceCurrentCostUnitCommon = "DG_DisplayResourceCurrentCostUnitCommon";
        public static readonly string DG_ResourceCostCurrentUnitCommonEditing = "DG_ResourceCostCurrentUnitCommonEditing";
        public static readonly string DG_DisplayResourceCurrentCostAllCommon = "DG_DisplayResourceCurrentCostAllCommon";
        public static readonly string DG_ResourceCurrentCostAllCommonEditing = "DG_ResourceCurrentCostAllCommonEditing";
        /// <summary>
        /// The executor and note pairs match the text of those in the other two column name
        /// classes.
        /// </summary>
        public static readonly string DG_DisplayExecutor = "DG_DisplayExecutor";
        public static readonly string DG_ExecutorEditing = "DG_ExecutorEditing";
        public static readonly string DG_DisplayNote = "DG_DisplayNote";
        public static readonly string DG_NoteEditing = "DG_NoteEditing";
    }
}
