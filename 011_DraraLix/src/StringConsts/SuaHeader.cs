namespace DraraLix.StringConsts
{
    /// <summary>
    /// Строковые идентификаторы
    /// </summary>
    static class SuaHeader
    {
        /// <summary>
        /// Наименование работ и затрат
        /// </summary>
        public const string Name = @"Наименование работ и затрат";

        /// <summary>
        /// Объём работ
        /// </summary>
        public const string VolumeTitle = @"Количество";

        /// <summary>
        /// Значение стоиомость
        /// </summary>
        public const string CostTitle = @"Стоимость, руб.";

        /// <summary>
        /// Этапы работ
        /// </summary>
        public const string StagesTitle = @"Этапы работ";

        /// <summary>
        /// Затраты труда рабочих
        /// </summary>
        public const string EffotsTitle = @"ЗТ рабочих, чел.-ч";
    }
}
