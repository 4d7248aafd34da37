/*
 * Serves as the abstract base for the caption converters. Each subclass passes a text for true, a
 * text for false and a default text to the protected constructor. Convert gives the text for a
 * bool and the default text for anything else (a null bool? included); it does not convert back.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace SyreLia
{
    [ValueConversion(typeof(bool), typeof(string))]
    public abstract class OneWayBooleanToStringConverter : IValueConverter
    {
        /// <summary>
        /// These fields are readonly, so they can be set only during construction. As a result, one
        /// converter instance keeps a single set of texts for its whole lifetime, even when it is
        /// shared as a XAML resource.
        /// </summary>
        private readonly string _trueValue;
        private readonly string _falseValue;
        private readonly string _defaultValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected OneWayBooleanToStringConverter(string trueValue, string falseValue, string defaultValue)
        {
            _trueValue = trueValue;
            _falseValue = falseValue;
            _defaultValue = defaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        
        {
            if (value is bool)
                return (bool)value ? _trueValue : _falseValue;
            return _defaultValue;
        }

        /// <summary>
        /// ConvertBack is part of the interface contract, so WPF calls it whenever a two-way
        /// binding pushes a value back through this converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)

        {
            return Binding.DoNothing;
        }
    }
}
