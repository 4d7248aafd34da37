/*
 * The colorized blue theme, built by the manager for the key "ColorizedBlue": the colorised blue
 * family's window colours with the tables of the table theme keyInTable.
 */
namespace VelreZo.Themes.ColorizedBlue
{
    internal class ColorizedBlueTheme : BlueThemeColorise
    {
        private readonly string _keyInTable;

        public ColorizedBlueTheme(string keyInTable)
        {
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);
    }
}
