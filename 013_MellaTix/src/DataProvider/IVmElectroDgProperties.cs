/*
 * Row view-model members for the electricity grid, in the same four-member groups: display value,
 * can-edit flag, settable editing value and merged flag. Its groups match those of
 * IVmLetterRDgProperties by name and type, except that a power-consumption group replaces the Fgis
 * cost group. A class that implements both interfaces therefore implements the shared members
 * once, and each serves both contracts.
 */
namespace MellaTix.DataProvider
{
	using MellaTix.Column;

	/// <summary>
	/// Свойства DG для электроэнергии.
	/// </summary>
    public interface IVmElectroDgProperties
    {
        VmDisplayText DG_DisplayReplaceInfo { get; }

        bool DG_CanEditReplaceInfo { get; }

        /// <summary>
        /// The editing member and merged flag of the replace-info group carry LetterR in their
        /// names even in this electricity contract, which lets one implementation satisfy both
        /// contracts.
        /// </summary>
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

        VmDisplayText DG_DisplayResourceBasicCostUnitCommon { get; }
        
        bool DG_CanEditResourceBasicCostUnitCommon { get; }
        
        VmDisplayText DG_ResourceCostBasicUnitCommonEditing { get; set; }
        
        bool DgIsMergedResourceBasicCostUnitCommon { get; }
        
        VmDisplayText DG_DisplayResourceCurrentCostUnitCommon { get; }
        
        bool DG_CanEditResourceCurrentCostUnitCommon { get; }
        
        VmDisplayText DG_ResourceCostCurrentUnitCommonEditing { get; set; }
        
        /// <summary>
        /// The merged flag swaps word order (ResourceCostCurrentUnitCommon) compared with the
        /// display member (ResourceCurrentCostUnitCommon); the editing member follows the flag's
        /// order.
        /// </summary>
        bool DgIsMergedResourceCostCurrentUnitCommon { get; }
        
        /// <summary>
        /// The power-consumption group appears only in this contract, not in
        /// IVmLetterRDgProperties.
        /// </summary>
        VmDisplayText DG_DisplayPowerConsumption { get; }
        
        bool DG_CanEditPowerConsumption { get; }
        
        VmDisplayText DG_PowerConsumptionEditing { get; set; }
        
        bool DgIsMergedPowerConsumption { get; }


        VmDisplayText DG_DisplayExecutor { get; }
        
        bool DG_CanEditExecutor { get; }
        
        VmDisplayTextWithItemsSource DG_ExecutorEditing { get; set; }
        
        bool DgIsMergedExecutor { get; }


        VmDisplayText DG_DisplayNote { get; }
        
        bool DG_CanEditNote { get; }
        
        VmDisplayText DG_NoteEditing { get; set; }
        
        /// <summary>
        /// Executor and Note close the row as in the other DG contracts, and executor editing is
        /// typed VmDisplayTextWithItemsSource.
        /// </summary>
        bool DgIsMergedNote { get; }
    }
}
