/*
 * Defines the fixed set of string names for the resource grid's columns, grouped in pairs: one
 * name for the value shown in a cell and one for the value used while the cell is edited. The
 * names live in static readonly fields that the static constructor fills once, before any field is
 * first read, and they never change after that. Because they are read at run time rather than
 * copied as constants, other assemblies see a changed value without being rebuilt. The names are
 * plain strings, so a typo or a renamed property is not caught by the compiler.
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
            // The row image name is the bare word Image, with no Display or Editing variant, and
            // the electrical and act classes assign the same value.
            DG_RowImage = "Image";

            // Both values match the field names here; the editing value keeps the LetterR prefix
            // that the display value lacks.
            DG_DisplayReplaceInfo = "DisplayReplaceInfo";
            DG_LetterRReplaceInfoEditing = "LetterRReplaceInfoEditing";

            // From here on the values insert Resource into the name, so DG_DisplayCode holds
            // DisplayResourceCode and DG_CodeEditing holds ResourceCodeEditing; the field name
            // alone does not give the string.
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

            // Most pairs follow one pattern: the display value is the editing value's stem with
            // Display in front and without the Editing suffix, as in
            // DisplayAverageDischargeWorkers and AverageDischargeWorkersEditing.
            DG_DisplayAverageDischargeWorkers = "DisplayAverageDischargeWorkers";
            DG_AverageDischargeWorkersEditing = "AverageDischargeWorkersEditing";

            // The cost pairs break that pattern: the display value reads ResourceBasicCost while
            // the editing value reads ResourceCostBasic, so one cannot be built from the other by
            // adding or removing Display and Editing.
            DG_DisplayResourceBasicCostUnitCommon = "DisplayResourceBasicCostUnitCommon";
            DG_ResourceCostBasicUnitCommonEditing = "ResourceCostBasicUnitCommonEditing";

            DG_DisplayResourceCurrentCostUnitCommon = "DisplayResourceCurrentCostUnitCommon";
            DG_ResourceCostCurrentUnitCommonEditing = "ResourceCostCurrentUnitCommonEditing";

            // The note values are repeated word for word in the electrical and act classes; each
            // class holds its own copy, so changing one leaves the others as they are.
            DG_DisplayNote = "DisplayResourceNote";
            DG_NoteEditing = "ResourceNoteEditing";
        } 
        #endregion
    }
}
