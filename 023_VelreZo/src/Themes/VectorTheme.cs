/*
 * The base of the drawn ("vector") themes. A family sets the window glow, the two accent colours
 * and the menu background pictures; SetResources then fills the theme from its brush dictionary
 * (BrushesResourcePath, one per table theme, with the control-box icons shared by all): every
 * property of the theme named like a key of the dictionary takes that resource. The theme's own
 * dictionary (glow, accents, menu pictures and the brushes) is what the manager merges into the
 * application. The thumbnail is drawn from the glow and accent colours.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace VelreZo.Themes
{
    internal abstract class VectorTheme : BaseTheme
    {
        protected const string App = "pack://application:,,,/";
        protected const string Component = ";component/";

        protected string menuBackgroundStart;
        protected string menuBackgroundStop;

        private Color _glow;

        /// <summary>
        /// Path of the brush dictionary inside this assembly, e.g. "Themes/Brushes/Pink.xaml".
        /// </summary>
        protected abstract string BrushesResourcePath { get; }

        /// <summary>
        /// The brush dictionary of a table theme key (the keys of the theme manager, or the
        /// variants' "BlueColorise"); an unknown or empty key gives the blue one.
        /// </summary>
        protected static string TableBrushesPath(string keyInTable)
        {
            switch (keyInTable)
            {
                case "Pink":
                case "Gray":
                case "Olive":
                case "Amber":
                    return "Themes/Brushes/" + keyInTable + ".xaml";
                case "ColorizedBlue":
                case "BlueColorise":
                    return "Themes/Brushes/BlueColorise.xaml";
                default:
                    return "Themes/Brushes/Blue.xaml";
            }
        }

        protected void SetMahAppsMetroThemeGlow(Color glow)
        {
            _glow = glow;
            _dictionary["GlowBrush"] = Frozen(new SolidColorBrush(glow));
        }

        /// <summary>
        /// The MahApps.Metro keys of the accent: the colours and their brushes.
        /// </summary>
        protected void SetMahAppsMetroThemeAccentColors(Color accent, Color highlight)
        {
            _dictionary["AccentColor"] = accent;
            _dictionary["HighlightColor"] = highlight;
            _dictionary["AccentColorBrush"] = Frozen(new SolidColorBrush(accent));
            _dictionary["HighlightBrush"] = Frozen(new SolidColorBrush(highlight));

            var thumbnail = new DrawingGroup();
            thumbnail.Children.Add(new GeometryDrawing(new SolidColorBrush(_glow), null, new RectangleGeometry(new Rect(0, 0, 48, 32))));
            thumbnail.Children.Add(new GeometryDrawing(new SolidColorBrush(accent), null, new RectangleGeometry(new Rect(0, 0, 48, 8))));
            thumbnail.Children.Add(new GeometryDrawing(new SolidColorBrush(highlight), null, new RectangleGeometry(new Rect(4, 12, 40, 16))));
            ThemeThumbnail = new DrawingImage(thumbnail);
        }

        protected void SetResources(ITheme theme)
        {
            _dictionary["MenuBackgroundStart"] = menuBackgroundStart;
            _dictionary["MenuBackgroundStop"] = menuBackgroundStop;
            _dictionary.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(App + Assembly + Component + BrushesResourcePath) });

            foreach (var property in theme.GetType().GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var value = _dictionary[property.Name];
                if (value != null && property.PropertyType.IsInstanceOfType(value))
                    property.SetValue(theme, value);
            }
            FreezeBrushes();
            FreezeImageSources();
            AllResourceDictionaries[_dictionary] = BrushesResourcePath;
        }

        /// <summary>
        /// Icon sizes follow the normal preset.
        /// </summary>
        protected void SetImageSizes()
        {
            CaltabexThemeManager.CaltabexTheme.ImageSizesSettings = new NormalImageSizes();
        }

        private static Brush Frozen(Brush brush)
        {
            brush.Freeze();
            return brush;
        }
    }
}
