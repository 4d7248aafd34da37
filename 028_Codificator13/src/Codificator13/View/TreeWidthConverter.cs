/*
 * Sizes the tree area: parameter X gives a fixed 160, and any other parameter scales values[0] by
 * 2.5, so 100 becomes 250.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Codificator13.View
{
    public class TreeWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter.ToString()=="X")
            {
                
                    return 160d;
            }
            // values[0] must be a boxed double for this cast.
            return (double) values[0]*2.5;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
