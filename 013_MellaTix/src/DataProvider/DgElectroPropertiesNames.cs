/*
 * Holds the column names for the electrical equipment grid as display and editing pairs, filled
 * once by the static constructor before first use. Every pair except power consumption carries the
 * same string as the resource grid's class, in a separate copy, so the two grids use the same
 * property names while changing one class leaves the other untouched.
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
        /// Keeps the LetterR prefix in both its field name and its value LetterRReplaceInfoEditing,
        /// the same string the resource grid uses.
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
            DG_RowImage = "Image";

            DG_DisplayReplaceInfo = "DisplayReplaceInfo";
            DG_LetterRReplaceInfoEditing = "LetterRReplaceInfoEditing";

            // Field names omit Resource while the values include it, for example
            // DisplayResourceCode for DG_DisplayCode.
            DG_DisplayCode = "DisplayResourceCode";
            DG_CodeEditing = "ResourceCodeEditing";

            DG_DisplayName = "DisplayResourceName";
            DG_NameEditing = "ResourceNameEditing";

            DG_DisplayResourceVolumeByOne = "DisplayResourceVolumeByOne";
            DG_ResourceVolumeByOneEditing = "ResourceVolumeByOneEditing";

            DG_DisplayResourceVolumeByProject = "DisplayResourceVolumeByProject";
            DG_ResourceVolumeByProjectEditing = "ResourceVolumeByProjectEditing";

            DG_DisplayUnit = "DisplayResourceUnit";
            DG_UnitEditing = "ResourceUnitEditing";

            DG_DisplayAverageDischargeWorkers = "DisplayAverageDischargeWorkers";
            DG_AverageDischargeWorkersEditing = "AverageDischargeWorkersEditing";

            // As in the resource grid, the display value puts Basic before Cost and the editing
            // value puts Cost before Basic.
            DG_DisplayResourceBasicCostUnitCommon = "DisplayResourceBasicCostUnitCommon";
            DG_ResourceCostBasicUnitCommonEditing = "ResourceCostBasicUnitCommonEditing";

            DG_DisplayResourceCurrentCostUnitCommon = "DisplayResourceCurrentCostUnitCommon";
            DG_ResourceCostCurrentUnitCommonEditing = "ResourceCostCurrentUnitCommonEditing";

            // Values follow the Resource-in-the-middle form: DisplayResourcePowerConsumption and
            // ResourcePowerConsumptionEditing.
            DG_DisplayPowerConsumption = "DisplayResourcePowerConsumption";
            DG_PowerConsumptionEditing = "ResourcePowerConsumptionEditing";

            // Same note strings as the resource and act grids.
            DG_DisplayNote = "DisplayResourceNote";
            DG_NoteEditing = "ResourceNoteEditing";
        } 
        #endregion
    }
}
