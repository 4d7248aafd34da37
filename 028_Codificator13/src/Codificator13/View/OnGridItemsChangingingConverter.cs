/*
 * Computes whether a grid command is enabled from several bound flags, with the converter
 * parameter choosing which rule applies.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Codificator13.View
{
    internal class OnGridItemsChangingingConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                // values[0] is a master switch: when it is false, the result is true. Otherwise
                // parameter 0 returns values[1]. Parameter 1 returns false only when values[3] and
                // values[4] are both true. Parameter 2 returns false only when values[1] is true
                // and values[2] false, so {true, true, false} gives false. The parameter must be a
                // boxed int, and any other number gives true.
                if (!(bool) values[0])
                    return true;
                switch ((int)parameter)
                {
                    case 0:
                    {
                        if (!(bool)values[1])
                            return false;
                        return true;
                    }
                    case 1:
                        {
                            if ((bool)values[3] && (bool)values[4])
                                return false;
                            return true;
                        }
                    case 2:
                        {
                            if ((bool)values[1] && !(bool)values[2])
                                return false;
                            return true;
                        }
                }

                return true; //сюда не попадем
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                return null;
            }
        }
}
