/*
 * Declares the cell contract that a grid row view model must meet. Each column has a group of four
 * members: a read-only display value, a flag for whether the cell may be edited, a read-write
 * value used while editing, and a flag for whether the cell is merged. The interface holds no
 * state or logic, so each implementer decides how an editing value turns back into a display
 * value.
 */
using System;

namespace MellaTix.DataProvider
{
    /// <summary>
    /// Where its members overlap with IVmSuaDgProperties, they match by name and type. A class that
    /// implements both interfaces therefore meets each shared member with one property, so their
    /// types must stay identical whenever either interface changes.
    /// </summary>
    public interface IVmResourceDgProperties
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

        VmDisplayText DG_DisplayResourceVolumeByOne { get; }
        Boolean DG_CanEditResourceVolumeByOne { get; }
        VmDisplayText DG_ResourceVolumeByOneEditing { get; set; }
        Boolean DgIsMergedResourceVolumeByOne { get; }

        VmDisplayText DG_DisplayResourceVolumeByProject { get; }
        Boolean DG_CanEditResourceVolumeByProject { get; }
        VmDisplayText DG_ResourceVolumeByProjectEditing { get; set; }
        Boolean DgIsMergedResourceVolumeByProject { get; }

        VmDisplayText DG_DisplayUnit { get; }
        Boolean DG_CanEditUnit { get; }
        VmDisplayText DG_UnitEditing { get; set; }
        Boolean DgIsMergedDisplayUnit { get; }

        VmDisplayText DG_DisplayAverageDischargeWorkers { get; }
        Boolean DG_CanEditAverageDischargeWorkers { get; }
        VmDisplayText DG_AverageDischargeWorkersEditing { get; set; }
        Boolean DgIsMergedAverageDischargeWorkers { get; }

        VmDisplayText DG_DisplayResourceBasicCostUnitCommon { get; }
        Boolean DG_CanEditResourceBasicCostUnitCommon { get; }
        /// <summary>
        /// The words in this editing name come in a different order from the display name of the
        /// same column. Code or bindings that refer to these members by name must use each spelling
        /// exactly.
        /// </summary>
        VmDisplayText DG_ResourceCostBasicUnitCommonEditing { get; set; }
        Boolean DgIsMergedResourceBasicCostUnitCommon { get; }

        VmDisplayText DG_DisplayResourceBasicCostAllCommon { get; }
        Boolean DG_CanEditResourceBasicCostAllCommon { get; }
        VmDisplayText DG_ResourceBasicCostAllCommonEditing { get; set; }
        Boolean DgIsMergedResourceBasicCostAllCommon { get; }

        VmDisplayText DG_DisplayResourceCurrentCostUnitCommon { get; }
        Boolean DG_CanEditResourceCurrentCostUnitCommon { get; }
        VmDisplayText DG_ResourceCostCurrentUnitCommonEditing { get; set; }
        Boolean DgIsMergedResourceCostCurrentUnitCommon { get; }

        VmDisplayText DG_DisplayResourceCurrentCostAllCommon { get; }
        Boolean DG_CanEditResourceCurrentCostAllCommon { get; }
        VmDisplayText DG_ResourceCurrentCostAllCommonEditing { get; set; }
        Boolean DgIsMergedResourceCurrentCostAllCommon { get; }

        VmDisplayText DG_DisplayExecutor { get; }
        Boolean DG_CanEditExecutor { get; }
        /// <summary>
        /// This is the only editing property typed VmDisplayTextWithItemsSource, so implementers
        /// must return that type, and shared handling of editing values has to treat it separately.
        /// </summary>
        VmDisplayTextWithItemsSource DG_ExecutorEditing { get; set; }
        Boolean DgIsMergedExecutor { get; }

        VmDisplayText DG_DisplayNote { get; }
        Boolean DG_CanEditNote { get; }
        VmDisplayText DG_NoteEditing { get; set; }
        Boolean DgIsMergedNote { get; }
    }
}
