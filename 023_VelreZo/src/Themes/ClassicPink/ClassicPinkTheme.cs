/*
 * The classic pink theme, built by the manager for the key "Pink": the pink family's window
 * colours with the tables of the table theme keyInTable.
 */
namespace VelreZo.Themes.ClassicPink
{
    internal class ClassicPinkTheme : PinkTheme
    {
        private readonly string _keyInTable;

        public ClassicPinkTheme(string keyInTable)
        {
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);
    }
}
