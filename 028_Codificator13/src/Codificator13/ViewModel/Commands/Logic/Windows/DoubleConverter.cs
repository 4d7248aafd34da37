/*
 * WPF value converter for numeric fields: Convert and ConvertBack both call Do, which turns text
 * into a number and a number into its text in the current culture, whatever the target type,
 * parameter or culture given.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public class DoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) { return Do(value); }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { return Do(value); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object Do(object value)
        {
            // Text becomes a number (empty text 0), and a number its text, both in the current culture.
            string text = value as string;
            if (text == null)
                return System.Convert.ToString(value, CultureInfo.CurrentCulture);
            double number;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number) ? number : 0d;
        }
    }
}
