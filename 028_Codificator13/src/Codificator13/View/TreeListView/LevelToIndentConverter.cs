/*
 * Supplies the indent for tree rows: 20 units of left margin for each level above the row.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Codificator13.View.TreeListView
{
    public class LevelToIndentConverter : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            return new Thickness( 20 * (o is int ? (int)o : 0), 0,0,0); 
        }

        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
