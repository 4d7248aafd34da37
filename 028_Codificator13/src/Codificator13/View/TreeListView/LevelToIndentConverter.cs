/*
 * Supplies the indent for tree rows; every row gets the same 20-unit left margin, whatever value
 * or parameter is passed in.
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
            return new Thickness( 20, 0,0,0); 
        }

        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
