/*
 * The modern amber theme, built by the manager for the key "Amber": the amber family's window
 * colours with the tables of the table theme keyInTable.
 */
namespace VelreZo.Themes.ModernAmber
{
    internal class ModernAmberTheme : AmberTheme
    {
        private readonly string _keyInTable;

        public ModernAmberTheme(string keyInTable)
        {
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);
    }
}
