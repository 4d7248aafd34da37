/*
 * The classic blue theme, built by the manager for the key "Blue": the blue family's window
 * colours with the tables of the table theme keyInTable.
 */
namespace VelreZo.Themes.ClassicBlue
{
    internal class ClassicBlueTheme : BlueTheme
    {
        private readonly string _keyInTable;

        public ClassicBlueTheme(string keyInTable)
        {
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);
    }
}
