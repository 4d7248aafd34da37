/*
 * Lists the property names for the Sua grid columns: row image, number, code, name, unit, per-one
 * and per-project resource volume, basic cost, total cost, EffotsWorkers, executor and note. The
 * first seven fields are const and the rest static readonly. Only the const ones can be used in
 * switch cases or attribute arguments, and their values are copied into callers at build time.
 */
using System.Diagnostics.CodeAnalysis;

namespace MellaTix.DataProvider
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public static class DgSuaPropertiesNames
    {
        public const string DG_RowImage = "DG_RowImage";
        public const string DG_DisplayNpp = "DG_DisplayNpp";
        public const string DG_DisplayNppEditing = "DG_DisplayNppEditing";
        public const string DG_DisplayCode = "DG_DisplayCode";
        public const string DG_CodeEditing = "DG_CodeEditing";
        public const string DG_DisplayName = "DG_DisplayName";
        public const string DG_NameEditing = "DG_NameEditing";
        /// <summary>
        /// From here on the fields are static readonly, so their values are read at run time and a
        /// change takes effect without rebuilding callers.
        /// </summary>
        public static readonly string DG_DisplayUnit = "DG_DisplayUnit";
        public static readonly string DG_UnitEditing = "DG_UnitEditing";
        /// <summary>
        /// These resource volume pairs share their text with DgResourcePropertiesNames, so both
        /// grids use the same property names for these columns.
        /// </summary>
        public static readonly string DG_DisplayResourceVolumeByOne = "DG_DisplayResourceVolumeByOne";
        public static readonly string DG_ResourceVolumeByOneEditing = "DG_ResourceVolumeByOneEditing";
        public static readonly string DG_DisplayResourceVolumeByProject = "DG_DisplayResourceVolumeByProject";
        public static readonly string DG_ResourceVolumeByProjectEditing = "DG_ResourceVolumeByProjectEditing";
        public static readonly string DG_DisplayBasicCostUnitAll = "DG_DisplayBasicCostUnitAll";
        public static readonly string DG_BasicCostUnitAllEditing = "DG_BasicCostUnitAllEditing";
        public static readonly string DG_DisplayBasicCostAll = "DG_DisplayBasicCostAll";
        public static readonly string DG_BasicCostAllEditing = "DG_BasicCostAllEditing";
        /// <summary>
        /// This pair is named DG_SuaTotalCost and SuaTotalCostEditing, so neither follows the
        /// Display/Editing form used above; copy both exactly as written.
        /// </summary>
        public static readonly string DG_SuaTotalCost = "DG_SuaTotalCost";
        public static readonly string SuaTotalCostEditing = "SuaTotalCostEditing";
        /// <summary>
        /// Only the EffotsWorkers pairs are kept here. Unlike DgBasicAndIndexNames, there are no
        /// Machinists, Machine, MSalary or Material pairs.
        /// </summary>
        public static readonly string DG_DisplayBasicCostUnitEffotsWorkers = "DG_DisplayBasicCostUnitEffotsWorkers";
        public static readonly string DG_BasicCostUnitEffotsWorkersEditing = "DG_BasicCostUnitEffotsWorkersEditing";
        public static readonly string DG_DisplayBasicCostAllEffotsWorkers = "DG_DisplayBasicCostAllEffotsWorkers";
        public static readonly string DG_BasicCostAllEffotsWorkersEditing = "DG_BasicCostAllEffotsWorkersEditing";
        public static readonly string DG_DisplayExecutor = "DG_DisplayExecutor";
        public static readonly string DG_ExecutorEditing = "DG_ExecutorEditing";
        public static readonly string DG_DisplayNote = "DG_DisplayNote";
        public static readonly string DG_NoteEditing = "DG_NoteEditing";
    }
}
