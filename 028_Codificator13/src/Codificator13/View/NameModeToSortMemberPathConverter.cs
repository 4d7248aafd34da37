/*
 * Chooses the column a grid sorts by, so that in Codes mode the name, description and commentary
 * columns sort on their code-side counterparts.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Codificator13.Model;

namespace Codificator13.View
{
    internal class NameModeToSortMemberPathConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is the displayed column name and values[1] the CodMode. For example,
            // _COL_NAME sorts by _COL_TITL in Codes mode and by _COL_NAME itself in any other
            // mode; unlisted columns never change.
            if ((CodMode)values[1]==CodMode.Codes)
            {
                if ((string) values[0] == RecordDbStruct._COL_NAME)
                    return RecordDbStruct._COL_TITL;
                if ((string) values[0] == RecordDbStruct._COL_DESCRIPTION)
                    return RecordDbStruct._COL_DESRC;
                if ((string) values[0] == RecordDbStruct._COL_COMMENTARY)
                    return RecordDbStruct._COL_COMRC;
                return (string) values[0];
            }
            return (string) values[0];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
