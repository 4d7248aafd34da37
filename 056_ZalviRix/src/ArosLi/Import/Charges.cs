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
        /// <remarks>The .ANK format is in no file of the repository: the file is refused.</remarks>
        public static void Import(string file)
        {
            throw new System.NotSupportedException("Формат файла НР и СП (" + ZalviRix.SExport_LiEndingIO.AnkExtension + ") неизвестен: " + file);
        }
    }
}
