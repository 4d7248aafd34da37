/*
 * Declares a converter marked through ValueConversion as mapping Boolean values to Visibility. A
 * shared static Instance lets XAML refer to it with x:Static instead of declaring a resource.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ThreadedWpfExplorer
{
    #region VALUE CONVERTER : Convert Booleans to Visiblity

    /// <summary>
    /// The attribute is metadata for tools and designers; it does not change what Convert or
    /// ConvertBack return.
    /// </summary>
    [ValueConversion(sourceType: typeof(Boolean),
        targetType: typeof(Visibility))]
    public class vc_BoolToVisiblity : IValueConverter
    {
        /// <summary>
        /// This is a public field that is not read-only, so any code can replace the instance that
        /// every x:Static reference shares.
        /// </summary>
        public static vc_BoolToVisiblity Instance = new vc_BoolToVisiblity();

        /// <summary>
        /// Значение converted  из Boolean в Visibility
        /// </summary>
        public Object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Значение convertedBack из  из Visibility в Boolean  
        /// </summary>
        /// <param name="value">значение на входе</param>
        /// <param name="targetType">конвертировать к типу</param>
        /// <param name="parameter">разбирать выражение</param>
        /// <param name="culture">for conversion</param>
        /// <returns>Значение converted back from Visibility to Boolean for  XAML/WPF</returns>
        public Object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }
    }
    #endregion
}
