/*
 * Describes a named font scheme: one family, four sizes, a button size, and regular and bold WPF
 * weights. Only the name is read-only.
 */
using System.Windows;

namespace VelreZo.Fonts
{
    public interface IThemeFont
    {
        string Name { get; }
        string DefaultFontName { get; set; }
        double DefaultFontSize { get; set; }
        double SmallFontSize { get; set; }
        double MediumFontSize { get; set; }
        double BigFontSize { get; set; }
        FontWeight DefaultFontWeight { get; set; }
        FontWeight BoldFontWeight { get; set; }
        double ButtonFontSize { get; set; }
    }
}
