/*
 * Declares a pair of converters that map a nullable fixed-price state to WPF Visibility. One
 * handles the fixed case and one handles the unfixed case. Both implement the IValueConverter
 * contract, so a binding calls Convert on the way to the view and ConvertBack on the way back. The
 * first shows its element only for a fixed price (true), the second only for an unfixed one
 * (false); null (not known) hides both.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace SyreLia
{
    /// <summary>
    /// ValueConversion only declares the source and target types for designers and tooling. WPF
    /// does not check it at run time, so a binding may still pass a plain bool or an unset value.
    /// </summary>
    [ValueConversion(typeof(bool?), typeof(Visibility))]
    public class FixCostToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so it shows up by name in stack
        /// traces and profiler output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        
        {
            return value as bool? == true ? Visibility.Visible : Visibility.Collapsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }

    [ValueConversion(typeof(bool?), typeof(Visibility))]
    public class UnFixCostToVisibilityConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return value as bool? == false ? Visibility.Visible : Visibility.Collapsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return !(value is Visibility visibility && visibility == Visibility.Visible);
        }
    }
}
