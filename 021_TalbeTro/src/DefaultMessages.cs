/*
 * Holds the fixed Russian texts the estimate screens show. These are operation names, used as
 * titles or inside the wait text, and complete warnings about fixed lines, read-only estimates and
 * missing codifier settings. GetWaitText wraps an operation name into the standard wait line.
 * GetRecalcPriceCostUnitExtended picks a recalculation description for a RecalcFromResourcesMode.
 */
namespace TalbeTro
{
    public static class DefaultMessages
    {
        /// <summary>
        /// Produces the same text as formatting DefaultWaitMessagePattern with the name. For
        /// example, "Удаление выбранных строк" becomes "Выполняется операция: Удаление выбранных
        /// строк" on the first line, followed by a second line asking the user to wait. A null name
        /// leaves the text after the colon empty.
        /// </summary>
        public static string GetWaitText(string operationName)
        {
            return $"Выполняется операция: {operationName}\nПожалуйста, подождите.";
        }

        /// <summary>
        /// Complete warning for when every selected line is fixed. It tells the user to clear the
        /// line-fixing toggle on the top toolbar, so its wording should stay in step with that
        /// toolbar label.
        /// </summary>
        public const string ChancelAllFixed = "Все выделенные строки зафиксированны и не могут быть изменены.\n\nДля выполнения операции снимите пометку \"Фиксация строки\" на верхней панели инструментов";

        /// <summary>
        /// Result text for an operation that ran while fixed lines were left untouched.
        /// FixedUnchaged is the same sentence without the leading confirmation that the operation
        /// finished.
        /// </summary>
        public const string ExecutedWithFixed = "Операция выполнена. Фиксированные строки не были изменены";

        public const string FixedUnchaged = "Фиксированные строки не были изменены";

        /// <summary>
        /// Names of group edits applied to several selected lines at once; they are suited as the
        /// operationName argument of GetWaitText.
        /// </summary>
        public const string GroupChangeTypeSystemAndTypeWork = "Групповое изменение поля Тип справочника и Вид работ";

        public const string GroupChangeTypeSytem = "Групповое изменение поля Тип справочника";

        public const string GroupChangeExecutor = "Групповое изменение поля Исполнитель";

        public const string GroupChangeApprovingDocument = "Групповое изменение поля Утверждающий документ";

        public const string GroupAddIndex = "Групповое добавление индекса";

        public const string GroupAddCharge = "Групповое добавление коэффициента";

        public const string GroupAddTakeDown = "Групповое добавление коэффициента демонтажа";

        public const string GroupChangePriceCostLevel = "Групповое задание поля \"расценка в текущей/базовой цене\"";

        public const string GroupChangeIsReturn = "Групповое задание поля \"возвратный\" у материалов";

        public const string GroupChangeResourceCostLevel = "Групповое задание \"Использование цен ресурсов текущая/базовая\"";

        public const string GroupAddEndingLine = "Групповое добавление/изменение построчной концовки (НР/СП/ЗУ)";

        /// <summary>
        /// Format-string twin of GetWaitText, with its single {0} placeholder taking the operation
        /// name. If either is edited, keep both producing identical text, or wait messages will
        /// differ depending on which one a caller uses.
        /// </summary>
        public const string DefaultWaitMessagePattern = "Выполняется операция: {0}\nПожалуйста, подождите.";

        /// <summary>
        /// Base title for unit-cost recalculation. GetRecalcPriceCostUnitExtended falls back to it
        /// for modes it has no phrase for.
        /// </summary>
        public const string RecalcPriceCostUnit = "Пересчет единичной стоимости расценок";

        public const string RecalcMainMaterialsByFormula = "Пересчет основных материалов по формуле";

        public const string UnFixCostAll = "Снятие фиксации цены со всех строк";

        public const string FixOrUnFixCost = "Фиксация цены/снятие фиксации цены у строки/нескольких строк";

        public const string UnFixLinesAll = "Снятие \"фиксации  строки\" со всех строк";

        public const string FixOrUnFixLines = "Фиксация/снятие фиксации строки/нескольких строк";

        public const string UnBoldAll = "Снятие выделения жирным у всех строк";

        public const string BoldOrUnBold = "Выделение строки/нескольких строк жирным шрифтом";

        public const string CommentOrUnComment = "Операция коментировать/раскоментировать";

        public const string RecalcResourcesInLetterR = "Пересчет ресурсов в режиме буквы Р";

        /// <summary>
        /// Each known mode maps to a lower-case phrase saying which rates are recalculated and from
        /// what source, such as the selected codifier or the set coefficient. Any other mode
        /// returns the full RecalcPriceCostUnit title instead, so every enum value yields a usable
        /// text.
        /// </summary>
        public static string GetRecalcPriceCostUnitExtended(RecalcFromResourcesMode mode)
        {
            switch (mode)
            {
                case RecalcFromResourcesMode.Letter:
                    return "расценок по ТО (режим буквы Р)";
                case RecalcFromResourcesMode.CodiferLetter:
                    return "расценок по выбранному кодификатору";
                case RecalcFromResourcesMode.BaseCoeff:
                    return "расценок по текущим ценам (ОЗП, ЭМ, ЗПМ)";
                case RecalcFromResourcesMode.CoeffForAll:
                    return "расценок по установленному коэффициенту";
                default:
                    return RecalcPriceCostUnit;
            }
        }



        #region Add

        /// <summary>
        /// Warnings shown when lines cannot be added: either the estimate is fixed or open only for
        /// viewing, or the reference cannot be used while inside an act.
        /// </summary>
        public const string AddFromReferenceEstimateFixed =
            "Строки не добавленны, так как смета зафиксированна либо находится в режиме просмотра";

        public const string AddFromReferenceNotSupportedInAct =
            "Добавление строк из этого справочника нельзя выполнять находясь в акте";

        /// <summary>
        /// Operation names for adding endings, indexes, coefficients, sections and text lines from
        /// references or by code.
        /// </summary>
        public const string AddEndingsFromReference = "Добавление концовок из справочника";

        public const string AddIndexesFromReference = "Добавление индекса из справочника";

        public const string AddByCode = "Добавление записей по коду";

        public const string AddChargeFromCommonChargeReference = "Добавление коэффицента из справочника общей части";

        public const string AddChargeFromTakeDownReference = "Добавление коэффицента демонтажа из справочника";

        public const string AddChargeFromTechPartReference = "Добавление коэффициента из справочника технической части";

        public const string AddSectionsFromSectionReference = "Добавление строки из справочника разделов";

        public const string AddTextRecord = "Добавление текстовой строки";

        public const string AddIndex = "Добавление индекса";

        #endregion

        #region RecordsOperation

        /// <summary>
        /// Operation names for deleting and duplicating the selected lines.
        /// </summary>
        public const string DeleteRecords = "Удаление выбранных строк";

        public const string DoubleRecords = "Дублирование выбранных строк";

        #endregion

        #region Charges

        /// <summary>
        /// Operation names for editing and adding coefficients, demolition coefficients and
        /// endings.
        /// </summary>
        public const string EditCharge = "Редактирование коэффициента";

        public const string EditTakeDown = "Редактирование коэффициента демонтажа";

        public const string EditEnding = "Редактирование концовки";

        public const string AddCharge = "Добавление коэффицента";

        public const string AddTakeDown = "Добавление коэффицента демонтажа";

        #endregion

        #region Protocol

        /// <summary>
        /// Operation name for changing the print settings of the KS-6a journal.
        /// </summary>
        public const string ChangeKs6A = "Изменение настроек печати журнала КС-6а";

        #endregion

        #region Recalc metrix

        /// <summary>
        /// Errors shown when a codifier-based recalculation lacks a selected codifier or its
        /// parameters. The second one points the user to the Codifiers tab in the algorithm
        /// settings.
        /// </summary>
        public const string CodiferNotSelected = "Не выбран кодификатор";

        public const string CodiferParamsNotSelected =
            "Не выбраны параметры пересчёта. Установите настройки занесения цен в Алгоритмах на закладке Кодификаторы (ССЦ)";

        #endregion
    }
}
