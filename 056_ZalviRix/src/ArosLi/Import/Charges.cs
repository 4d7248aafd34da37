namespace ArosLi.Import
{
    /// <summary>
    /// Импорт накладных расходов и сметной прибыли
    /// </summary>
    public class Charges
    {
        /// <summary>
        /// Импортировать накладные расходы и сметную прибыль из указанного файла.
        /// </summary>
        /// <param name="file">
        /// Имя файла для импорта.
        /// </param>
        public static void Import(string file)
        {
        }
    }
}
