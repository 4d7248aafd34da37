/*
 * Formatting for one displayed value: foreground and background brushes, font name, size, weight
 * and style, wrapping, alignment and a strike-through flag. All of them are settable, so a
 * formatter can adjust them in place.
 */
namespace MellaTix.DataProvider
{
    using System.Windows.Media;

	/// <summary>
	/// Форматирование отображаемого значения.
	/// </summary>
    public interface IVmDisplayFormat
    {
        Brush Foreground { get; set; }

        Brush Background { get; set; }

        string FontName { get; set; }

        double FontSize { get; set; }

        System.Windows.FontWeight FontWeight { get; set; }

        System.Windows.FontStyle FontStyle { get; set; }

        System.Windows.TextWrapping TextWrapping { get; set; }

        System.Windows.TextAlignment TextAlignment { get; set; }

        bool IsStrikeThrough { get; set; }
    }
}
