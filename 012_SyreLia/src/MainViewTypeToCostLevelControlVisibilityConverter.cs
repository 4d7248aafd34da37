/*
 * Implements the IValueConverter contract over an untyped value. It carries no ValueConversion
 * attribute, so designers and tooling get no declared source or target type for it. The cost-level
 * control is shown for the main view types the parameter names (comma-separated, for example
 * "Estimate,Act") and collapsed for the others; it does not convert back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace SyreLia
{
    public class MainViewTypeToCostLevelControlVisibilityConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        
        {
            if (value == null || parameter == null)
                return Visibility.Collapsed;
            return parameter.ToString().Split(',').Any(name => name.Trim() == value.ToString())
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return Binding.DoNothing;
        }
    }
}
