/*
 * Row view-model members for the LetterR resource grid, in four-member groups of display value,
 * can-edit flag, settable editing value and merged flag. The groups run from replace info, code
 * and name, through per-unit and per-project quantities, unit, average grade and the base and
 * current unit costs, to executor and note. A final Fgis cost group follows the note, and it is
 * the only group here with summaries.
 */
namespace MellaTix.DataProvider
{
	using MellaTix.Column;

	/// <summary>
	/// Свойства DG для Письмо Экскаваторщику.
	/// </summary>
    public interface IVmLetterRDgProperties
    {

        /// <summary>
        /// From here through the note group, members match IVmElectroDgProperties by name and type,
        /// so a class that takes both contracts implements them once.
        /// </summary>
        VmDisplayText DG_DisplayReplaceInfo { get; }

        bool DG_CanEditReplaceInfo { get; }

        VmDisplayText DG_LetterRReplaceInfoEditing { get; set; }

        bool DgIsMergedLetterRReplaceInfo { get; }


        VmDisplayText DG_DisplayCode { get; }

        bool DG_CanEditCode { get; }

        VmDisplayText DG_CodeEditing { get; set; }

        bool DgIsMergedCode { get; }


        VmDisplayText DG_DisplayName { get; }

        bool DG_CanEditName { get; }

        VmDisplayText DG_NameEditing { get; set; }

        bool DgIsMergedDisplayName { get; }


        VmDisplayText DG_DisplayResourceVolumeByOne { get; }

        bool DG_CanEditResourceVolumeByOne { get; }

        VmDisplayText DG_ResourceVolumeByOneEditing { get; set; }

        bool DgIsMergedResourceVolumeByOne { get; }


        /// <summary>
        /// ByProject sits beside the ByOne quantity above, and each has its own can-edit and merged
        /// flags, so one can be editable while the other is not.
        /// </summary>
        VmDisplayText DG_DisplayResourceVolumeByProject { get; }

        bool DG_CanEditResourceVolumeByProject { get; }

        VmDisplayText DG_ResourceVolumeByProjectEditing { get; set; }

        bool DgIsMergedResourceVolumeByProject { get; }


        VmDisplayText DG_DisplayUnit { get; }

        bool DG_CanEditUnit { get; }

        VmDisplayText DG_UnitEditing { get; set; }

        bool DgIsMergedDisplayUnit { get; }


        VmDisplayText DG_DisplayAverageDischargeWorkers { get; }
        bool DG_CanEditAverageDischargeWorkers { get; }
        VmDisplayText DG_AverageDischargeWorkersEditing { get; set; }
        bool DgIsMergedAverageDischargeWorkers { get; }


        /// <summary>
        /// As in the electricity contract, the display member is named ResourceBasicCostUnitCommon
        /// while the editing member is named ResourceCostBasicUnitCommon, in a different word
        /// order.
        /// </summary>
        VmDisplayText DG_DisplayResourceBasicCostUnitCommon { get; }
        bool DG_CanEditResourceBasicCostUnitCommon { get; }
        VmDisplayText DG_ResourceCostBasicUnitCommonEditing { get; set; }
        bool DgIsMergedResourceBasicCostUnitCommon { get; }

        VmDisplayText DG_DisplayResourceCurrentCostUnitCommon { get; }
        bool DG_CanEditResourceCurrentCostUnitCommon { get; }
        VmDisplayText DG_ResourceCostCurrentUnitCommonEditing { get; set; }
        bool DgIsMergedResourceCostCurrentUnitCommon { get; }


        VmDisplayText DG_DisplayExecutor { get; }
        bool DG_CanEditExecutor { get; }
        VmDisplayTextWithItemsSource DG_ExecutorEditing { get; set; }
        bool DgIsMergedExecutor { get; }


        VmDisplayText DG_DisplayNote { get; }
        bool DG_CanEditNote { get; }
        VmDisplayText DG_NoteEditing { get; set; }
        /// <summary>
        /// The Fgis group below follows the same four-member pattern, and its editing member is
        /// again reordered, as ResourceCostFgisUnitCommon.
        /// </summary>
        bool DgIsMergedNote { get; }


        /// <summary>
        /// Отображаемые значения.
        /// </summary>
        VmDisplayText DG_DisplayResourceFgisCostUnitCommon { get; }

        /// <summary>
        /// Признак редактирования.
        /// </summary>
        bool DG_CanEditResourceFgisCostUnitCommon { get; }

        /// <summary>
        /// Значения с возможностью редактирования.
        /// </summary>
        VmDisplayText DG_ResourceCostFgisUnitCommonEditing { get; set; }

        /// <summary>
        /// Признак объединения.
        /// </summary>
        bool DgIsMergedResourceFgisCostUnitCommon { get; }
    }
}
