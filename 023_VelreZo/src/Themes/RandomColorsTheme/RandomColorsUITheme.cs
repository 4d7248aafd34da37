/*
 * The random theme, built by the manager for the key "Random": window glow and accent colours
 * drawn from the random key (the same key gives the same colours), with the tables of the table
 * theme keyInTable.
 */
using System.Linq;
using System.Windows.Media;

namespace VelreZo.Themes.RandomColorsTheme
{
    internal class RandomColorsUITheme : VectorTheme
    {
        private readonly string _randomKey;
        private readonly string _keyInTable;

        public RandomColorsUITheme(string randomKey, string keyInTable)
        {
            _randomKey = randomKey ?? string.Empty;
            _keyInTable = keyInTable;
            SetMahAppsMetroTheme();
        }

        public override string Name => "Random";

        protected override string BrushesResourcePath => TableBrushesPath(_keyInTable);

        public override void SetMahAppsMetroTheme()
        {
            var random = new System.Random(_randomKey.Aggregate(17, (hash, c) => unchecked(hash * 31 + c)));
            Color Next() => Color.FromRgb((byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256));

            SetMahAppsMetroThemeGlow(Next());
            SetMahAppsMetroThemeAccentColors(Next(), Next());
            menuBackgroundStart = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStart.png";
            menuBackgroundStop = Xceed.Wpf.AvalonDock.Themes.Theme.AssetLocation + "VS2010MenuBackgroundStop.png";
            SetResources(this);
            SetImageSizes();
        }
    }
}
