/*
 * Declares a converter from string to double. It keeps a per-instance number format through the
 * Format property and uses a private static helper that rewrites text before or after parsing.
 * Either decimal separator (point or comma) is read in the current culture; text that is not a
 * number gives 0. Back, the number is written with Format in the current culture.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(string), typeof(double))]
    public class StringToDoubleConverter : IValueConverter
    {
        /// <summary>
        /// This is the backing field for Format. It is an instance field, so each converter
        /// resource keeps its own format string.
        /// </summary>
        private string _format;

        /// <summary>
        /// A public parameterless constructor is required so XAML can create this converter as a
        /// resource element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringToDoubleConverter()
        
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        
        {
            double result;
            return double.TryParse(DoubleToCulture(value as string ?? string.Empty), NumberStyles.Float | NumberStyles.AllowThousands,
                CultureInfo.CurrentCulture, out result) ? result : 0d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            if (!(value is double))
                return null;
            return ((double)value).ToString(_format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The helper is static, so it cannot read _format. It works only on the text it is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DoubleToCulture(string value)
        
        {
            var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return value.Trim().Replace(" ", string.Empty).Replace(".", separator).Replace(",", separator);
        }

        /// <summary>
        /// Format can be set from XAML attribute syntax on the resource, because the class is
        /// created through its parameterless constructor.
        /// </summary>
        public string Format
            
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _format;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { _format = value; }
        }
    }
}
