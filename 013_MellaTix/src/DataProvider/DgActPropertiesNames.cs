/*
 * Holds the column names for the act grid, again as display and editing pairs filled once by the
 * static constructor. Each value is the name of the IVmActDgProperties member that the column
 * binds to. Some field names begin with DG_Display even though they hold the editing value.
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
        /// The Npp editing member is DG_DisplayNppEditing, as IVmActDgProperties declares it.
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
        /// This pair names the estimate unit cost in the act (DG_DisplayEstimateCostUnitInAct).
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
            DG_RowImage = "DG_RowImage";

            DG_DisplayNpp = "DG_DisplayNpp";
            DG_DisplayNppEditing = "DG_DisplayNppEditing";

            DG_DisplayCode = "DG_DisplayCode";
            DG_CodeEditing = "DG_CodeEditing";

            DG_DisplayName = "DG_DisplayName";
            DG_NameEditing = "DG_NameEditing";

            DG_DisplayUnit = "DG_DisplayUnit";
            DG_UnitEditing = "DG_UnitEditing";

            DG_DisplayResourceVolumeByOne = "DG_DisplayResourceVolumeByOne";
            DG_ResourceVolumeByOneEditing = "DG_ResourceVolumeByOneEditing";

            DG_DisplayCostUnit = "DG_DisplayEstimateCostUnitInAct";
            DG_DisplayCostUnitEditing = "DG_EstimateCostUnitInActEditing";

            DG_DisplayVolume = "DG_DisplayVolume";
            DG_VolumeEditing = "DG_VolumeEditing";

            DG_DisplayEstimateCostAllInAct = "DG_DisplayEstimateCostAllInAct";
            DG_EstimateCostAllInActEditing = "DG_EstimateCostAllInActEditing";

            DG_DisplayActVolume = "DG_DisplayActVolume";
            DG_DisplayActVolumeEditing = "DG_DisplayActVolumeEditing";

            DG_DisplayActPercentVolume = "DG_DisplayActPercentVolume";
            DG_DisplayActPercentVolumeEditing = "DG_DisplayActPercentVolumeEditing";

            DG_DisplayActCostUnit = "DG_DisplayActCostUnit";
            DG_DisplayActCostUnitEditing = "DG_DisplayActCostUnitEditing";

            DG_DisplayActCostAll = "DG_DisplayActCostAll";
            DG_ActCostAllEditing = "DG_ActCostAllEditing";

            DG_DisplayActResteVolume = "DG_DisplayActResteVolume";
            DG_ActResteVolumeEditing = "DG_ActResteVolumeEditing";

            DG_DisplayActResteCost = "DG_DisplayActResteCost";
            DG_ActResteCostEditing = "DG_ActResteCostEditing";

            DG_DisplayActCostAllEffotsWorkers = "DG_DisplayActCostAllEffotsWorkers";
            DG_ActCostAllEffotsWorkersEditing = "DG_ActCostAllEffotsWorkersEditing";

            DG_DisplayActCostAllEffotsMachinists = "DG_DisplayActCostAllEffotsMachinists";
            DG_ActCostAllEffotsMachinistsEditing = "DG_ActCostAllEffotsMachinistsEditing";

            DG_DisplayExecutor = "DG_DisplayExecutor";
            DG_ExecutorEditing = "DG_ExecutorEditing";

            DG_DisplayNote = "DG_DisplayNote";
            DG_NoteEditing = "DG_NoteEditing";
        } 
        #endregion
    }
}
