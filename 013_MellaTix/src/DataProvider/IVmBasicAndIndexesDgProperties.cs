/*
 * Row view-model members for the base-index cost grid, one group of four per column: a get-only
 * display value, a can-edit flag, a settable editing value and a merged flag. The groups cover
 * number, code, name, volume and unit, per-unit and total wage, labour-effort, material and
 * machine costs, average work grade, executor and note. Only the Editing members have setters, so
 * they are the only values here that a two-way binding can write back to the row.
 */
namespace MellaTix.DataProvider
{
	using MellaTix.Column;

	/// <summary>
	/// Свойства DG для базисно-индексных затрат.
	/// </summary>
    public interface IVmBasicAndIndexesDgProperties
    {
        /// <summary>
        /// As in IVmActDgProperties, the Npp editing member keeps the Display prefix
        /// (DG_DisplayNppEditing) while the other groups here drop it, so binding paths must be
        /// copied exactly as declared.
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


        VmDisplayText DG_DisplayVolume { get; }

        bool DG_CanEditVolume { get; }

        VmDisplayText DG_VolumeEditing { get; set; }

        bool DgIsMergedVolume { get; }


        VmDisplayText DG_DisplayUnit { get; }

        bool DG_CanEditUnit { get; }

        VmDisplayText DG_UnitEditing { get; set; }

        bool DgIsMergedDisplayUnit { get; }


        /// <summary>
        /// Groups named with Unit carry per-unit figures and groups named with All carry totals.
        /// The labour-effort totals sit right after their per-unit groups, while the cost totals
        /// follow DG_DisplayBasicCostUnitAll.
        /// </summary>
        VmDisplayText DG_DisplayBasicCostUnitSalaryWorkers { get; }

        bool DG_CanEditBasicCostUnitSalaryWorkers { get; }

        VmDisplayText DG_BasicCostUnitSalaryWorkersEditing { get; set; }

        bool DgIsMergedBasicCostUnitSalaryWorkers { get; }


        VmDisplayText DG_DisplayBasicCostUnitEffotsWorkers { get; }

        bool DG_CanEditBasicCostUnitEffotsWorkers { get; }

        VmDisplayText DG_BasicCostUnitEffotsWorkersEditing { get; set; }

        bool DgIsMergedBasicCostUnitEffotsWorkers { get; }


        VmDisplayText DG_DisplayBasicCostAllEffotsWorkers { get; }

        bool DG_CanEditBasicCostAllEffotsWorkers { get; }

        VmDisplayText DG_BasicCostAllEffotsWorkersEditing { get; set; }

        bool DgIsMergedBasicCostAllEffotsWorkers { get; }


        /// <summary>
        /// The display member is spelled EffotMachinists, while its can-edit, editing and merged
        /// members use EffotsMachinists; search for both spellings when renaming.
        /// </summary>
        VmDisplayText DG_DisplayBasicCostUnitEffotMachinists { get; }

        bool DG_CanEditBasicCostUnitEffotsMachinists { get; }

        VmDisplayText DG_BasicCostUnitEffotsMachinistsEditing { get; set; }

        bool DgIsMergedBasicCostUnitEffotsMachinists { get; }


        VmDisplayText DG_DisplayBasicCostAllEffotsMachinists { get; }

        bool DG_CanEditBasicCostAllEffotsMachinists { get; }

        VmDisplayText DG_BasicCostAllEffotsMachinistsEditing { get; set; }

        bool DgIsMergedBasicCostAllEffotsMachinists { get; }


        VmDisplayText DG_DisplayBasicCostUnitMaterial { get; }

        bool DG_CanEditBasicCostUnitMaterial { get; }

        VmDisplayText DG_BasicCostUnitMaterialEditing { get; set; }

        bool DgIsMergedBasicCostUnitMaterial { get; }


        /// <summary>
        /// MSalary and Machine each have a unit group here and a total group further down
        /// (DG_DisplayBasicCostAllMSalary, DG_DisplayBasicCostAllMachine).
        /// </summary>
        VmDisplayText DG_DisplayBasicCostUnitMSalary { get; }

        bool DG_CanEditBasicCostUnitMSalary { get; }

        VmDisplayText DG_BasicCostUnitMSalaryEditing { get; set; }

        bool DgIsMergedBasicCostUnitMSalary { get; }


        VmDisplayText DG_DisplayBasicCostUnitMachine { get; }

        bool DG_CanEditBasicCostUnitMachine { get; }

        VmDisplayText DG_BasicCostUnitMachineEditing { get; set; }

        bool DgIsMergedBasicCostUnitMachine { get; }


        VmDisplayText DG_DisplayBasicCostUnitAll { get; }

        bool DG_CanEditBasicCostUnitAll { get; }

        VmDisplayText DG_BasicCostUnitAllEditing { get; set; }

        bool DgIsMergedBasicCostUnitAll { get; }


        VmDisplayText DG_DisplayBasicCostAllSalaryWorkers { get; }

        bool DG_CanEditBasicCostAllSalaryWorkers { get; }

        VmDisplayText DG_BasicCostAllSalaryWorkersEditing { get; set; }

        bool DgIsMergedBasicCostAllSalaryWorkers { get; }


        VmDisplayText DG_DisplayBasicCostAllMaterial { get; }

        bool DG_CanEditBasicCostAllMaterial { get; }

        VmDisplayText DG_BasicCostAllMaterialEditing { get; set; }

        bool DgIsMergedBasicCostAllMaterial { get; }


        VmDisplayText DG_DisplayBasicCostAllMSalary { get; }

        bool DG_CanEditBasicCostAllMSalary { get; }

        VmDisplayText DG_BasicCostAllMSalaryEditing { get; set; }

        bool DgIsMergedBasicCostAllMSalary { get; }


        VmDisplayText DG_DisplayBasicCostAllMachine { get; }

        bool DG_CanEditBasicCostAllMachine { get; }

        VmDisplayText DG_BasicCostAllMachineEditing { get; set; }

        bool DgIsMergedBasicCostAllMachine { get; }


        VmDisplayText DG_DisplayBasicCostAll { get; }

        bool DG_CanEditBasicCostAll { get; }

        VmDisplayText DG_BasicCostAllEditing { get; set; }

        bool DgIsMergedBasicCostAll { get; }


        VmDisplayText DG_DisplayAverageDischargeWorkers { get; }

        bool DG_CanEditAverageDischargeWorkers { get; }

        VmDisplayText DG_AverageDischargeWorkersEditing { get; set; }

        bool DgIsMergedAverageDischargeWorkers { get; }


        VmDisplayText DG_DisplayExecutor { get; }

        bool DG_CanEditExecutor { get; }

        /// <summary>
        /// Executor editing uses VmDisplayTextWithItemsSource; it is the one group whose editing
        /// type differs from VmDisplayText.
        /// </summary>
        VmDisplayTextWithItemsSource DG_ExecutorEditing { get; set; }

        bool DgIsMergedExecutor { get; }


        VmDisplayText DG_DisplayNote { get; }

        bool DG_CanEditNote { get; }

        VmDisplayText DG_NoteEditing { get; set; }

        /// <summary>
        /// Every group has the same four-member shape. Adding a column therefore means adding all
        /// four members and implementing each of them in every row view model that takes this
        /// interface.
        /// </summary>
        bool DgIsMergedNote { get; }
    }
}
