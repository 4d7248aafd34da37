/*
 * A WPF value converter that passes a bound header or cell value through unchanged and offers no
 * reverse conversion.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PeldaVex.garledex.LayerTreeDataGrid.Converters
{
  /// <summary>
  /// Извлекает содержимое ячейки таблицы.
  /// </summary>
  public class DataGridHeaderContentConverter : IValueConverter
  {
    /// <summary>
    /// Извлекает содержимое ячейки таблицы.
    /// </summary>
    /// <param name="value">Ячейка таблицы.</param>
    /// <param name="targetType">Не используется.</param>
    /// <param name="parameter">Не используется.</param>
    /// <param name="culture">Не используется.</param>
    /// <returns>Содержимое ячейки таблицы.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // No transformation is applied: whatever object the binding supplies, including null, is
      // returned as is, so the target receives the source value directly.
      var result = value;
      return result;
    }

    /// <summary>
    /// Не используется.
    /// </summary>
    /// <param name="value">Не используется.</param>
    /// <param name="targetType">Не используется.</param>
    /// <param name="parameter">Не используется.</param>
    /// <param name="culture">Не используется.</param>
    /// <returns>Не используется.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Reverse conversion is not supported, and null is always returned whatever the target
      // value.
      return null;
    }
  }
}
