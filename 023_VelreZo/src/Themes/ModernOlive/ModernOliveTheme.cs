/*
 * The modern olive theme, built by the manager for the key "Olive": the olive family's window
 * colours with the tables of the table theme keyInTable.
 */
namespace VelreZo.Themes.ModernOlive
{
    internal class ModernOliveTheme : OliveTheme
    {
        private readonly string _keyInTable;

        public ModernOliveTheme(string keyInTable)
        {
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);
    }
}
