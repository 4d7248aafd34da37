/*
 * WPF value converter for numeric fields: Convert and ConvertBack both call Do, which returns null
 * for every value, so the binding receives null in both directions whatever the target type,
 * parameter or culture.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using VellaTix;
using VellaTix.MedService;
using FenroTro.DaData;
using DataTypes;
using LanlaVioCaltabexZero.UnitTables;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public class DoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) { return Do(value); }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { return Do(value); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object Do(object value) { return null; }
    }
}
