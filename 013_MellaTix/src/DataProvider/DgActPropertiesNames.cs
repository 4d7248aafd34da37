/*
 * Holds the column names for the act grid, again as display and editing pairs filled once by the
 * static constructor. Besides its own act columns, several pairs reuse strings from the resource
 * grid, so the act grid reads the code, name, unit, volume per one, base cost and note under the
 * same property names. Some field names begin with DG_Display even though they hold the editing
 * value, so each field's string has to be read in the constructor rather than inferred from its
 * name.
 */
namespace MellaTix.DataProvider
{
    /// <summary>
    /// Has no replace info or average discharge workers pair, and adds Npp, volume, estimate cost,
    /// act and executor pairs.
    /// </summary>
    public static class DgActPropertiesNames
    {
        #region Данные

        public static readonly string DG_RowImage;

        /// <summary>
        /// Npp is the one pair whose values carry neither Display nor Resource: Npp and NppEditing.
        /// </summary>
        public static readonly string DG_DisplayNpp;

        public static readonly string DG_DisplayNppEditing;

        public static readonly string DG_DisplayCode;

        public static readonly string DG_CodeEditing;

        public static readonly string DG_DisplayName;

        public static readonly string DG_NameEditing;

        public static readonly string DG_DisplayUnit;

        public static readonly string DG_UnitEditing;

        public static readonly string DG_DisplayResourceVolumeByOne;

        public static readonly string DG_ResourceVolumeByOneEditing;

        /// <summary>
        /// Despite its act-specific name, this pair is given the resource grid's base cost strings.
        /// </summary>
        public static readonly string DG_DisplayCostUnit;

        public static readonly string DG_DisplayCostUnitEditing;

        public static readonly string DG_DisplayVolume;

        public static readonly string DG_VolumeEditing;

        public static readonly string DG_DisplayEstimateCostAllInAct;

        public static readonly string DG_EstimateCostAllInActEditing;

        public static readonly string DG_DisplayActVolume;

        public static readonly string DG_DisplayActVolumeEditing;

        public static readonly string DG_DisplayActPercentVolume;

        public static readonly string DG_DisplayActPercentVolumeEditing;

        public static readonly string DG_DisplayActCostUnit;

        public static readonly string DG_DisplayActCostUnitEditing;

        public static readonly string DG_DisplayActCostAll;

        public static readonly string DG_ActCostAllEditing;

        public static readonly string DG_DisplayActResteVolume;

        public static readonly string DG_ActResteVolumeEditing;

        public static readonly string DG_DisplayActResteCost;

        public static readonly string DG_ActResteCostEditing;

        public static readonly string DG_DisplayActCostAllEffotsWorkers;

        public static readonly string DG_ActCostAllEffotsWorkersEditing;

        public static readonly string DG_DisplayActCostAllEffotsMachinists;

        public static readonly string DG_ActCostAllEffotsMachinistsEditing;

        public static readonly string DG_DisplayExecutor;

        public static readonly string DG_ExecutorEditing;


        public static readonly string DG_DisplayNote;

        public static readonly string DG_NoteEditing;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Runs once before any field is first read; each assignment group sets a display value and
        /// then its editing value.
        /// </summary>
        static DgActPropertiesNames()
        {
            DG_RowImage = "Image";

            DG_DisplayNpp = "Npp";
            // DG_DisplayNppEditing holds NppEditing, the editing value, not a display one.
            DG_DisplayNppEditing = "NppEditing";

            DG_DisplayCode = "DisplayResourceCode";
            DG_CodeEditing = "ResourceCodeEditing";

            DG_DisplayName = "DisplayResourceName";
            DG_NameEditing = "ResourceNameEditing";

            DG_DisplayUnit = "DisplayResourceUnit";
            DG_UnitEditing = "ResourceUnitEditing";

            DG_DisplayResourceVolumeByOne = "DisplayResourceVolumeByOne";
            DG_ResourceVolumeByOneEditing = "ResourceVolumeByOneEditing";

            DG_DisplayCostUnit = "DisplayResourceBasicCostUnitCommon";
            DG_DisplayCostUnitEditing = "ResourceCostBasicUnitCommonEditing";

            // DG_DisplayVolume maps to DisplayEstimateVolumeAll, so the volume column uses the
            // Estimate prefix, not Resource.
            DG_DisplayVolume = "DisplayEstimateVolumeAll";
            DG_VolumeEditing = "EstimateVolumeAllEditing";

            DG_DisplayEstimateCostAllInAct = "DisplayEstimateCostAllInAct";
            DG_EstimateCostAllInActEditing = "EstimateCostAllInActEditing";

            DG_DisplayActVolume = "DisplayActVolume";
            // As with Npp, DG_DisplayActVolumeEditing and the percent and cost unit fields after
            // it hold the editing strings ActVolumeEditing, ActPercentVolumeEditing and
            // ActCostUnitEditing.
            DG_DisplayActVolumeEditing = "ActVolumeEditing";

            DG_DisplayActPercentVolume = "DisplayActPercentVolume";
            DG_DisplayActPercentVolumeEditing = "ActPercentVolumeEditing";

            DG_DisplayActCostUnit = "DisplayActCostUnit";
            DG_DisplayActCostUnitEditing = "ActCostUnitEditing";

            DG_DisplayActCostAll = "DisplayActCostAll";
            DG_ActCostAllEditing = "ActCostAllEditing";

            DG_DisplayActResteVolume = "DisplayActResteVolume";
            DG_ActResteVolumeEditing = "ActResteVolumeEditing";

            DG_DisplayActResteCost = "DisplayActResteCost";
            DG_ActResteCostEditing = "ActResteCostEditing";

            DG_DisplayActCostAllEffotsWorkers = "DisplayActCostAllEffotsWorkers";
            DG_ActCostAllEffotsWorkersEditing = "ActCostAllEffotsWorkersEditing";

            DG_DisplayActCostAllEffotsMachinists = "DisplayActCostAllEffotsMachinists";
            DG_ActCostAllEffotsMachinistsEditing = "ActCostAllEffotsMachinistsEditing";

            // The executor pair uses the Act prefix, while the note pair below keeps the resource
            // grid's DisplayResourceNote and ResourceNoteEditing.
            DG_DisplayExecutor = "DisplayActExecutor";
            DG_ExecutorEditing = "ActExecutorEditing";

            DG_DisplayNote = "DisplayResourceNote";
            DG_NoteEditing = "ResourceNoteEditing";
        } 
        #endregion
    }
}
