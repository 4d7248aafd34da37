// Stands in for Xceed AvalonDock, which is not served: the base of its docking themes, and where
// the build the program used keeps the themes' pictures (AssetLocation, a pack URI prefix ending
// in "/"). The pictures themselves are not in this stand-in.
using System.Windows;

namespace Xceed.Wpf.AvalonDock.Themes
{
    public abstract class Theme : DependencyObject
    {
        public static string AssetLocation { get; } = "pack://application:,,,/Xceed.Wpf.AvalonDock;component/Themes/Assets/";
    }
}
