/*
 * Defines the fixed set of string names for the resource grid's columns, grouped in pairs: one
 * name for the value shown in a cell and one for the value used while the cell is edited. The
 * names live in static readonly fields that the static constructor fills once, before any field is
 * first read, and they never change after that. Because they are read at run time rather than
 * copied as constants, other assemblies see a changed value without being rebuilt. The names are
 * plain strings, so a typo or a renamed property is not caught by the compiler. Each value is the
 * name of the IVmLetterRDgProperties member that the column binds to.
 */
namespace MellaTix.DataProvider
{
    /// <summary>
    /// Only static members; there is nothing to construct or reset, and every caller reads the same
    /// values.
    /// </summary>
    public static class DgLetterRPropertiesNames
    {
        #region Данные

        /// <summary>
        /// Картинка строки.
        /// </summary>
        public static readonly string DG_RowImage;

        /// <summary>
        /// Тип замены (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayReplaceInfo;

        /// <summary>
        /// Тип замены (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_LetterRReplaceInfoEditing;

        /// <summary>
        /// Код объекта ресурса (отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayCode;

        /// <summary>
        /// Код объекта ресурса (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_CodeEditing;

        /// <summary>
        /// Название (отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayName;

        /// <summary>
        /// Название (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_NameEditing;

        /// <summary>
        /// Количество на единицу работы (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayResourceVolumeByOne;

        /// <summary>
        /// Количество на единицу работы (Редактируемое свойство)
        /// </summary>
        public static readonly string DG_ResourceVolumeByOneEditing;

        /// <summary>
        /// Количество на объём работы (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayResourceVolumeByProject;

        /// <summary>
        /// Количество на объём работы (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_ResourceVolumeByProjectEditing;

        /// <summary>
        /// Единица измерения (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayUnit;

        /// <summary>
        /// Единица измерения (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_UnitEditing;

        /// <summary>
        /// Средний разряд рабочих (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayAverageDischargeWorkers;

        /// <summary>
        /// Средний разряд рабочих (Редактируемое свойство).
        /// </summary>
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
        /// Справочно (Отображаемое свойство).
        /// </summary>
        public static readonly string DG_DisplayNote;

        /// <summary>
        /// Справочно (Редактируемое свойство).
        /// </summary>
        public static readonly string DG_NoteEditing;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор.
        /// </summary>
        static DgLetterRPropertiesNames()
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

            DG_DisplayNote = "DG_DisplayNote";
            DG_NoteEditing = "DG_NoteEditing";
        } 
        #endregion
    }
}
