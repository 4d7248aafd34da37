/*
 * The classic gray theme, built by the manager for the key "Gray": the gray family's window
 * colours with the tables of the table theme keyInTable.
 */
namespace VelreZo.Themes.ClassicGray
{
    internal class ClassicGrayTheme : GrayTheme
    {
        private readonly string _keyInTable;

        public ClassicGrayTheme(string keyInTable)
        {
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);
    }
}
