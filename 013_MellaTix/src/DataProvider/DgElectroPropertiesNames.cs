/*
 * Holds the column names for the electrical equipment grid as display and editing pairs, filled
 * once by the static constructor before first use. Each value is the name of the
 * IVmElectroDgProperties member that the column binds to.
 */
namespace MellaTix.DataProvider
{
    /// <summary>
    /// Fields repeat the resource grid's list in the same order, with the power consumption pair
    /// added before the note pair.
    /// </summary>
    public static class DgElectroPropertiesNames
    {
        #region Данные

        public static readonly string DG_RowImage;

        public static readonly string DG_DisplayReplaceInfo;

        /// <summary>
        /// Keeps the LetterR prefix in its field name and its value.
        /// </summary>
        public static readonly string DG_LetterRReplaceInfoEditing;

        public static readonly string DG_DisplayCode;

        public static readonly string DG_CodeEditing;

        public static readonly string DG_DisplayName;

        public static readonly string DG_NameEditing;

        public static readonly string DG_DisplayResourceVolumeByOne;

        public static readonly string DG_ResourceVolumeByOneEditing;

        public static readonly string DG_DisplayResourceVolumeByProject;

        public static readonly string DG_ResourceVolumeByProjectEditing;

        public static readonly string DG_DisplayUnit;

        public static readonly string DG_UnitEditing;

        public static readonly string DG_DisplayAverageDischargeWorkers;

        public static readonly string DG_AverageDischargeWorkersEditing;

        /// <summary>
        /// Стоимость в базовом уровне цен за ед. изм., руб. (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayResourceBasicCostUnitCommon;

        /// <summary>
        /// Стоимость в базовом уровне цен за ед. изм., руб. (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_ResourceCostBasicUnitCommonEditing;

        /// <summary>
        /// Стоимость в текущем уровне цен за ед. изм., руб. (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayResourceCurrentCostUnitCommon;

        /// <summary>
        /// Стоимость в текущем уровне цен за ед. изм., руб. (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_ResourceCostCurrentUnitCommonEditing;

        /// <summary>
        /// The only pair found in no other class of this set.
        /// </summary>
        public static readonly string DG_DisplayPowerConsumption;

        public static readonly string DG_PowerConsumptionEditing;

        public static readonly string DG_DisplayNote;

        public static readonly string DG_NoteEditing;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Runs once, before the first read of any field, so every field is set by the time a
        /// caller sees it.
        /// </summary>
        static DgElectroPropertiesNames()
        {
            DG_RowImage = "DG_RowImage";

            DG_DisplayReplaceInfo = "DG_DisplayReplaceInfo";
            DG_LetterRReplaceInfoEditing = "DG_LetterRReplaceInfoEditing";

            DG_DisplayCode = "DG_DisplayCode";
            DG_CodeEditing = "DG_CodeEditing";

            DG_DisplayName = "DG_DisplayName";
            DG_NameEditing = "DG_NameEditing";

            DG_DisplayResourceVolumeByOne = "DG_DisplayResourceVolumeByOne";
            DG_ResourceVolumeByOneEditing = "DG_ResourceVolumeByOneEditing";

            DG_DisplayResourceVolumeByProject = "DG_DisplayResourceVolumeByProject";
            DG_ResourceVolumeByProjectEditing = "DG_ResourceVolumeByProjectEditing";

            DG_DisplayUnit = "DG_DisplayUnit";
            DG_UnitEditing = "DG_UnitEditing";

            DG_DisplayAverageDischargeWorkers = "DG_DisplayAverageDischargeWorkers";
            DG_AverageDischargeWorkersEditing = "DG_AverageDischargeWorkersEditing";

            DG_DisplayResourceBasicCostUnitCommon = "DG_DisplayResourceBasicCostUnitCommon";
            DG_ResourceCostBasicUnitCommonEditing = "DG_ResourceCostBasicUnitCommonEditing";

            DG_DisplayResourceCurrentCostUnitCommon = "DG_DisplayResourceCurrentCostUnitCommon";
            DG_ResourceCostCurrentUnitCommonEditing = "DG_ResourceCostCurrentUnitCommonEditing";

            DG_DisplayPowerConsumption = "DG_DisplayPowerConsumption";
            DG_PowerConsumptionEditing = "DG_PowerConsumptionEditing";

            DG_DisplayNote = "DG_DisplayNote";
            DG_NoteEditing = "DG_NoteEditing";
        } 
        #endregion
    }
}
