/*
 * Binds each act column of a row through a group of four members: a get-only display value, a
 * can-edit flag, a settable editing value and a merged flag. The groups run from number, code,
 * name and unit, through estimate and completed volumes and costs, remainders and labour effort,
 * to executor and note. Get-only display values can bind only one way. The settable Editing
 * members are the only members here that a two-way binding can write back to the row.
 */
namespace MellaTix.DataProvider
{
	using MellaTix.Column;

	/// <summary>
	/// Свойства DG для Aкт.
	/// </summary>
    public interface IVmActDgProperties
    {
        /// <summary>
        /// The Npp group's editing member is DG_DisplayNppEditing, not DG_NppEditing. Bindings must
        /// use each name exactly as declared, because a misspelt WPF binding path fails at run time
        /// without an exception.
        /// </summary>
        VmDisplayText DG_DisplayNpp { get; }

        bool DG_CanEditDisplayNpp { get; }

        VmDisplayText DG_DisplayNppEditing { get; set; }

        bool DgIsMergedNpp { get; }

        VmDisplayText DG_DisplayCode { get; }

        bool DG_CanEditCode { get; }

        VmDisplayText DG_CodeEditing { get; set; }

        bool DgIsMergedCode { get; }

        VmDisplayText DG_DisplayName { get; }

        bool DG_CanEditName { get; }
        
        VmDisplayText DG_NameEditing { get; set; }

        bool DgIsMergedDisplayName { get; }
        
        VmDisplayText DG_DisplayUnit { get; }
        
        bool DG_CanEditUnit { get; }

        VmDisplayText DG_UnitEditing { get; set; }

        bool DgIsMergedDisplayUnit { get; }

        VmDisplayText DG_DisplayResourceVolumeByOne { get; }
        
        bool DG_CanEditResourceVolumeByOne { get; }

        VmDisplayText DG_ResourceVolumeByOneEditing { get; set; }

        bool DgIsMergedResourceVolumeByOne { get; }

        VmDisplayText DG_DisplayEstimateCostUnitInAct { get; }

        bool DG_CanEditEstimateCostUnitInAct { get; }

        VmDisplayText DG_EstimateCostUnitInActEditing { get; set; }

        bool DgIsMergedEstimateCostUnitInAct { get; }

        VmDisplayText DG_DisplayVolume { get; }

        bool DG_CanEditVolume { get; }

        VmDisplayText DG_VolumeEditing { get; set; }

        bool DgIsMergedVolume { get; }

        VmDisplayText DG_DisplayEstimateCostAllInAct { get; }

        bool DG_CanEditEstimateCostAllInAct { get; }

        VmDisplayText DG_EstimateCostAllInActEditing { get; set; }

        bool DgIsMergedEstimateCostAllInAct { get; }

        VmDisplayText DG_DisplayActVolume { get; }

        bool DG_CanEditDisplayActVolume { get; }

        VmDisplayText DG_DisplayActVolumeEditing { get; set; }

        bool DgIsMergedActVolume { get; }

        /// <summary>
        /// Names in the percent group are not symmetric: the can-edit flag is
        /// DG_CanEditDisplayPercentActVolume, while the display and editing values use
        /// ActPercentVolume.
        /// </summary>
        VmDisplayText DG_DisplayActPercentVolume { get; }

        bool DG_CanEditDisplayPercentActVolume { get; }

        VmDisplayText DG_DisplayActPercentVolumeEditing { get; set; }

        bool DgIsMergedActPercentVolume { get; }

        VmDisplayText DG_DisplayActCostUnit { get; }

        bool DG_CanEditActCostUnit { get; }

        VmDisplayText DG_DisplayActCostUnitEditing { get; set; }

        bool DgIsMergedActCostUnit { get; }

        VmDisplayText DG_DisplayActCostAll { get; }

        bool DG_CanEditActCostAll { get; }

        VmDisplayText DG_ActCostAllEditing { get; set; }

        bool DgIsMergedActCostAll { get; }

        VmDisplayText DG_DisplayActResteVolume { get; }

        bool DG_CanEditActResteVolume { get; }

        VmDisplayText DG_ActResteVolumeEditing { get; set; }

        bool DgIsMergedActResteVolume { get; }

        VmDisplayText DG_DisplayActResteCost { get; }

        bool DG_CanEditActResteCost { get; }

        VmDisplayText DG_ActResteCostEditing { get; set; }

        bool DgIsMergedActResteCost { get; }

        VmDisplayText DG_DisplayActCostAllEffotsWorkers { get; }

        bool DG_CanEditActCostAllEffotsWorkers { get; }

        VmDisplayText DG_ActCostAllEffotsWorkersEditing { get; set; }

        bool DgIsMergedActCostAllEffotsWorkers { get; }
        
        VmDisplayText DG_DisplayActCostAllEffotsMachinists { get; }
        
        bool DG_CanEditActCostAllEffotsMachinists { get; }
        
        VmDisplayText DG_ActCostAllEffotsMachinistsEditing { get; set; }
        
        bool DgIsMergedActCostAllEffotsMachinists { get; }
        
        VmDisplayText DG_DisplayExecutor { get; }
        
        bool DG_CanEditExecutor { get; }
        
        /// <summary>
        /// Executor is the only group whose editing value is VmDisplayTextWithItemsSource rather
        /// than VmDisplayText, so an editor bound here receives a different type from every other
        /// column.
        /// </summary>
        VmDisplayTextWithItemsSource DG_ExecutorEditing { get; set; }
        
        bool DgIsMergedExecutor { get; }
        
        VmDisplayText DG_DisplayNote { get; }
        
        bool DG_CanEditNote { get; }
        
        VmDisplayText DG_NoteEditing { get; set; }
        
        /// <summary>
        /// This interface does not extend IVM_DG_Properties. An implementer that also provides
        /// IsMerged(columnType) has to keep that answer consistent with these per-column DgIsMerged
        /// flags itself.
        /// </summary>
        bool DgIsMergedNote { get; }
    }
}
