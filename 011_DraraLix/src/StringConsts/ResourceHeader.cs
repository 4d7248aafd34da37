/*
 * Holds the column header captions for resource tables as compile-time constants: the name column,
 * the quantity, and the cost at basic and current price levels.
 */
namespace DraraLix.StringConsts
{
    /// <summary>
    /// Строковые идентификаторы
    /// </summary>
    static class ResourceHeader
    {
        /// <summary>
        /// Наименование работ и затрат
        /// </summary>
        public const string Name = @"Наименование работ и затрат";

        public const string VolumeCommonTitle = "Количество";
        public const string CostCommonBasicTitle = "Стоимость в базисном уровне, руб.";
        public const string CostCommonCurrentTitle = "Стоимость в текущем уровне, руб.";
    }
}
