/*
 * Numbers every grid column kind of every estimate view with an explicit Int16 value, 0 to 120
 * without gaps, in blocks: generic kinds 0–2, base-index 3–24, act 25–43, LetterR 44–55, LetterE
 * 56–67, Resource 68–80, Sua 81–93, ResourceStatement 94–111, TransportPlan 112–119, and Column
 * (120), the plain grid column that IVM_LayerColumn.ColumnType names.
 * IVM_LayerColumn.Type holds one of these, and IVM_DG_Properties.CanEdit and IsMerged take one.
 * Each value is written out, so moving a member keeps its number. A new member needs an unused
 * number that fits in Int16, because a repeated number makes two names compare equal.
 */
namespace MellaTix.Column
{
    /// <summary>
    /// Тип колонки
    /// </summary>
    public enum EnumLayerColumnType : System.Int16
    {
        /// <summary> Неопределенный. </summary>
        LctUndefined = 0,
        /// <summary> Изображение. </summary>
        LctImage = 1,
        /// <summary> Разворачивающаяся кнопка. </summary>
        LctPlusMinus = 2,
        /// <summary> №пп. </summary>
        BasicAndIndexNpp = 3,
        /// <summary> Код. </summary>
        BasicAndIndexCode = 4,
        /// <summary> Наименование. </summary>
        BasicAndIndexName = 5,
        /// <summary> объем на единицу. </summary>
        BasicAndIndexVolume = 6,
        /// <summary> Единица измерения. </summary>
        BasicAndIndexUnit = 7,
        /// <summary> Стоимость единицы итого. </summary>
        LctBasicCostUnitAll = 8,
        /// <summary> Стоимость единицы зарплата рабочих. </summary>
        LctBasicCostUnitWorkSalary = 9,
        /// <summary> Стоимость единицы машины, механизмы. </summary>
        LctBasicCostUnitMachine = 10,
        /// <summary> Стоимость единицы зарплата машинистов. </summary>
        LctBasicCostUnitMachineSalary = 11,
        /// <summary> Стоимость единицы материалы. </summary>
        LctBasicCostUnitMaterials = 12,
        /// <summary> Стоимость итого. </summary>
        LctBasicCostAll = 13,
        /// <summary> Стоимость зарплата всего рабочие. </summary>
        LctBasicCostWorkSalary = 14,
        /// <summary> Стоимость Машины, механизмы. </summary>
        LctBasicCostMachine = 15,
        /// <summary> Стоимость  Машинисты. </summary>
        LctBasicCostMachineSalary = 16,
        /// <summary> Стоимость материалы. </summary>
        LctBasicCostMaterials = 17,
        /// <summary> Затраты труда рабочих. </summary>
        BasicAndIndexCostUnitEffotsWorkers = 18,
        /// <summary> Затраты труда рабочих (всего). </summary>
        LctBasicCostAllEffotsWorkers = 19,
        /// <summary> Затраты труда машинистов. </summary>
        BasicAndIndexCostUnitEffotsMachinists = 20,
        /// <summary> Затраты труда машинистов всего. </summary>
        LctBasicCostAllEffotsMachinists = 21,
        /// <summary> Средний разряд работы. </summary>
        BasicAndIndexAverageDischargeWorkers = 22,
        /// <summary> Исполнитель. </summary>
        BasicAndIndexesExecutor = 23,
        /// <summary> Примечание. </summary>
        BasicAndIndexesNote = 24,
        /// <summary> Номер по порядку. </summary>
        ActNpp = 25,
        /// <summary> Код. </summary>
        ActCode = 26,
        /// <summary> Наименование. </summary>
        ActName = 27,
        /// <summary> Единица измерения. </summary>
        ActUnit = 28,
        /// <summary> Объем по смете на единицу. </summary>
        ActEstimateVolumeByOne = 29,
        /// <summary> Стоимость ед. по смете базисно-индексная. </summary>
        ActEstimateBasicAndIndexesCostUnit = 30,
        /// <summary> Стоимость ед. по смете текущая. </summary>
        ActEstimateCostUnit = 31,
        /// <summary> Объем по смете на весь объем. </summary>
        ActEstimateVolume = 32,
        /// <summary> Стоимость ед. по смете всего текущая. </summary>
        ActEstimateCostUnitAll = 33,
        /// <summary> Объем выполненный. </summary>
        ActVolume = 34,
        /// <summary> Объем выполненный в % от объема по смете. </summary>
        ActVolumePercent = 35,
        /// <summary> Стоимость ед. фактически. </summary>
        ActCostUnit = 36,
        /// <summary> Стоимость всего фактически. </summary>
        ActCostAll = 37,
        /// <summary> Остаток объем (%). </summary>
        ActVolumeReste = 38,
        /// <summary> Остаток сумма (%). </summary>
        ActCostReste = 39,
        /// <summary> Стоимость всего  Затраты труда рабочих . </summary>
        ActCostAllEffotsWorkers = 40,
        /// <summary>Стоимость всего  Затраты труда машинистов  </summary>
        ActCostAllEffotsMachinists = 41,
        /// <summary>Исполнитель</summary>
        ActExecutor = 42,
        /// <summary>Примечание</summary>
        ActNote = 43,
        /// <summary> Колонка для замены изображения в отчете. </summary>
        LetterRReplaceImage = 44,
        /// <summary> Код. </summary>
        LetterRCode = 45,
        /// <summary>Наименование</summary>
        LetterRName = 46,
        /// <summary>Кол-во на единицу</summary>
        LetterRVolumeByOne = 47,
        /// <summary>Кол-во на объем работ</summary>
        LetterRVolume = 48,
        /// <summary> Единица измерения. </summary>
        LetterRUnit = 49,
        /// <summary>
        /// Average work grade in the LetterR block. The base-index (22), LetterE (62) and Resource
        /// (74) blocks each have their own member for it, so a test against one of these values
        /// never matches the others.
        /// </summary>
        LetterRAverageDischargeWorkers = 50,
        /// <summary> Стоимость ед.</summary>
        LetterRBasicCostUnit = 51,
        /// <summary> Стоимость ед. Текущая</summary>
        LetterRCurrentCostUnit = 52,
        /// <summary> Стоимость ед.ФГИС</summary>
        LetterRFgisCurrentCostUnit = 53,
        /// <summary> Исполнитель</summary>
        LetterRExecutor = 54,
        /// <summary> Примечание</summary>
        LetterRNote = 55,
        /// <summary> Колонка для замены изображения в отчете. </summary>
        LetterEReplaceImage = 56,
        /// <summary>Код</summary>
        LetterECode = 57,
        /// <summary>Наименование</summary>
        LetterEName = 58,
        /// <summary>Кол-во на единицу</summary>
        LetterEVolumeByOne = 59,
        /// <summary>Кол-во на объем</summary>
        LetterEVolume = 60,
        /// <summary>Единица измерения</summary>
        LetterEUnit = 61,
        /// <summary>Средний разряд работ</summary>
        LetterEAverageDischargeWorkers = 62,
        /// <summary>Стоимость ед.</summary>
        LetterEBasicCostUnit = 63,
        /// <summary>Текущая стоимость ед.</summary>
        LetterECurrentCostUnit = 64,
        /// <summary>Расход эл. Энергии</summary>
        LetterEElectro = 65,
        ///<summary>Исполнитель </summary>
        LetterEExecutor = 66,
        /// <summary>Примечание</summary>
        LetterENote = 67,
        /// <summary>№ по порядку</summary>
        ResourceNpp = 68,
        ///<summary> Код ресурса Баз. затрат</summary>
        ResourceCode = 69,
        ///<summary>Наименование ресурса</summary>
        ResourceName = 70,
        ///<summary> Кол-во ресурса Баз. затрат</summary>
        ResourceVolumeByOne = 71,
        ///<summary>Кол-во ресурса для формы2</summary>
        ResourceVolumeAll = 72,
        ///<summary>Единица измерения</summary>
        ResourceUnit = 73,
        ///<summary> Средний разряд</summary>
        ResourceAverageDischargeWorkers = 74,
        ///<summary>Стоимость ед.Баз. (ресурса)</summary>
        ResourceBasicCostUnit = 75,
        ///<summary> Стоимость всего базисная</summary>
        ResourceBasicCostUnitAll = 76,
        ///<summary>Текущая стоимость ед (ресурса)</summary>
        ResourceCurrentCostUnit = 77,
        ///<summary>Текущая Стоимость всего (ресурса)</summary>
        ResourceCurrentCostUnitAll = 78,
        ///<summary>Исполнитель</summary>
        ResourceExecutor = 79,
        ///<summary>Примечание</summary>
        ResourceNote = 80,
        ///<summary> №пп</summary>
        SuaNpp = 81,
        ///<summary>Код</summary>
        SuaCode = 82,
        ///<summary>Наименование</summary>
        SuaName = 83,
        ///<summary> Ед.изм.</summary>
        SuaUnit = 84,
        ///<summary>Объем на единицу</summary>
        SuaVolumeByOne = 85,
        ///<summary>Объем всего</summary>
        SuaVolumeAll = 86,
        ///<summary> Стоимость ед.всего</summary>
        SuaCostUnitAll = 87,
        ///<summary>Стоимость всего</summary>
        SuaCostAll = 88,
        ///<summary>% от общей стоимости</summary>
        SuaPercentCost = 89,
        ///<summary>Затраты труда рабочих</summary>
        SuaCostUnitEffotsWorkers = 90,
        ///<summary>Затраты труда рабочих всего</summary>
        SuaCostAllEffotsWorkers = 91,
        /// <summary> Исполнитель</summary>
        SuaExecutor = 92,
        ///<summary> Примечание</summary>
        SuaNote = 93,
        /// <summary> Колонка для замены изображения в отчете. </summary>
        ResourceStatementImage = 94,
        /// <summary> №пп </summary>
        ResourceStatementNpp = 95,
        ///<summary> Код</summary>
        ResourceStatementCode = 96,
        ///<summary> Наименование</summary>
        ResourceStatementName = 97,
        ///<summary> Единица измерения</summary>
        ResourceStatementUnit = 98,
        ///<summary> Объем</summary>
        ResourceStatementVolume = 99,
        ///<summary> Масса брутто</summary>
        ResourceStatementGrossMass = 100,
        ///<summary> Класс груза</summary>
        ResourceStatementCargoClass = 101,
        ///<summary> Тип франко</summary>
        ResourceStatementFrancoType = 102,
        ///<summary> Вид Транспорта</summary>
        ResourceStatementTransportType = 103,
        ///<summary> Расстояние</summary>
        ResourceStatementDistance = 104,
        ///<summary> Стоимость ед.</summary>
        ResourceStatementCostUnit = 105,
        ///<summary> Коэф. стоимости</summary>
        ResourceStatementZsrCoeff = 106,
        ///<summary> Стоимость ЗСР</summary>
        ResourceStatementZsrCost = 107,
        ///<summary> Стоимость перевозки</summary>
        ResourceStatementTransportCost = 108,
        ///<summary> Стоимость перевозки послойной</summary>
        ResourceStatementLoadingAndUnLoadingCost = 109,
        ///<summary> Стоимость всего</summary>
        ResourceStatementTotalCots = 110,
        ///<summary> Плата аддитивная</summary>
        ResourceStatementTransportCharge = 111,
        /// <summary> №пп </summary>
        TransportPlanNpp = 112,
        ///<summary> Код</summary>
        TransportPlanCode = 113,
        ///<summary> Наименование</summary>
        TransportPlanName = 114,
        ///<summary> Плата аддитивная</summary>
        TransportPlanCharge = 115,
        ///<summary> ЗСР</summary>
        TransportPlanDirectCost = 116,
        ///<summary> Пробег</summary>
        TransportPlanDistance = 117,
        ///<summary> Объем</summary>
        TransportPlanVolume = 118,
        ///<summary> Всего</summary>
        TransportPlanTotalCost = 119,
        /// <summary> Вид колонки (IVM_LayerColumn.ColumnType): обычная колонка грида. </summary>
        Column = 120
    }
}
