/*
 * Declares the same four-member cell contract for a second kind of grid row, with its own set of
 * cost and labour columns. Display values are read-only and editing values are read-write, while
 * the two flags report whether a cell can be edited and whether it is merged. No state or
 * behaviour is defined here.
 */
using System;

namespace MellaTix.DataProvider
{
    /// <summary>
    /// The columns are listed in a different order than in IVmResourceDgProperties, but member
    /// order in a C# interface has no effect on implementers.
    /// </summary>
    public interface IVmSuaDgProperties
    {
        VmDisplayText DG_DisplayNpp { get; }
        Boolean DG_CanEditDisplayNpp { get; }
        VmDisplayText DG_DisplayNppEditing { get; set; }
        Boolean DgIsMergedNpp { get; }

        VmDisplayText DG_DisplayCode { get; }
        Boolean DG_CanEditCode { get; }
        VmDisplayText DG_CodeEditing { get; set; }
        Boolean DgIsMergedCode { get; }

        VmDisplayText DG_DisplayName { get; }
        Boolean DG_CanEditName { get; }
        VmDisplayText DG_NameEditing { get; set; }
        Boolean DgIsMergedDisplayName { get; }

        VmDisplayText DG_DisplayUnit { get; }
        Boolean DG_CanEditUnit { get; }
        VmDisplayText DG_UnitEditing { get; set; }
        Boolean DgIsMergedDisplayUnit { get; }

        VmDisplayText DG_DisplayResourceVolumeByOne { get; }
        Boolean DG_CanEditResourceVolumeByOne { get; }
        VmDisplayText DG_ResourceVolumeByOneEditing { get; set; }
        Boolean DgIsMergedResourceVolumeByOne { get; }

        VmDisplayText DG_DisplayResourceVolumeByProject { get; }
        Boolean DG_CanEditResourceVolumeByProject { get; }
        VmDisplayText DG_ResourceVolumeByProjectEditing { get; set; }
        Boolean DgIsMergedResourceVolumeByProject { get; }

        VmDisplayText DG_DisplayBasicCostUnitAll { get; }
        Boolean DG_CanEditBasicCostUnitAll { get; }
        VmDisplayText DG_BasicCostUnitAllEditing { get; set; }
        Boolean DgIsMergedBasicCostUnitAll { get; }

        VmDisplayText DG_DisplayBasicCostAll { get; }
        Boolean DG_CanEditBasicCostAll { get; }
        VmDisplayText DG_BasicCostAllEditing { get; set; }
        Boolean DgIsMergedBasicCostAll { get; }

        /// <summary>
        /// This column breaks the pattern. Its display value is VmDisplayDouble rather than
        /// VmDisplayText, and its editability and editing members lack the DG_ prefix, so callers
        /// and bindings must use these exact names and types.
        /// </summary>
        VmDisplayDouble DG_SuaTotalCost { get; }
        Boolean CanEditSuaTotalCost { get; }
        VmDisplayText SuaTotalCostEditing { get; set; }
        Boolean DgIsMergedSuaTotalCost { get; }

        VmDisplayText DG_DisplayBasicCostUnitEffotsWorkers { get; }
        Boolean DG_CanEditBasicCostUnitEffotsWorkers { get; }
        VmDisplayText DG_BasicCostUnitEffotsWorkersEditing { get; set; }
        Boolean DgIsMergedBasicCostUnitEffotsWorkers { get; }

        VmDisplayText DG_DisplayBasicCostAllEffotsWorkers { get; }
        Boolean DG_CanEditBasicCostAllEffotsWorkers { get; }
        VmDisplayText DG_BasicCostAllEffotsWorkersEditing { get; set; }
        Boolean DgIsMergedBasicCostAllEffotsWorkers { get; }

        VmDisplayText DG_DisplayExecutor { get; }
        Boolean DG_CanEditExecutor { get; }
        /// <summary>
        /// As in IVmResourceDgProperties, the executor editing value is
        /// VmDisplayTextWithItemsSource, and it matches that interface's member so that one
        /// implementation can serve both.
        /// </summary>
        VmDisplayTextWithItemsSource DG_ExecutorEditing { get; set; }
        Boolean DgIsMergedExecutor { get; }

        VmDisplayText DG_DisplayNote { get; }
        Boolean DG_CanEditNote { get; }
        VmDisplayText DG_NoteEditing { get; set; }
        Boolean DgIsMergedNote { get; }
    }
}
