namespace ControllerInterfaces
{ 
    /// <summary>
    /// Варианты возможных проблем при контроллере
    /// </summary>
    [System.Serializable]
    public enum ResourceCheck
    {
        /// <summary>
        /// Отличие по наименованиям
        /// </summary>
        NAME,
        /// <summary>
        /// Отливичe по количеству
        /// </summary>
        QUANTITY,
        /// <summary>
        /// Ошибка по цене
        /// </summary>
        PRICE,
        /// <summary>
        /// Ошибка по цене ЗМ
        /// </summary>
        PRICEZM,
        /// <summary>
        /// Нет в нормативке
        /// </summary>
        NoInNormBase,
        /// <summary>
        /// Нет в прайсе
        /// </summary>
        NoInPrice,
    }
}
