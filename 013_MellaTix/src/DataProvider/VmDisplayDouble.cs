/*
 * Wraps one nullable number together with the format string and text styling a grid cell needs to
 * show it. Every property is a plain field accessor with no checks, so a caller sets the value and
 * whatever styling it wants, and the cell text comes from ToString, which applies NumericFormat to
 * the value or gives an empty string when there is none.
 */
using System;
using System.Windows.Media;
using System.Windows;

namespace MellaTix.DataProvider
{
    public class VmDisplayDouble : IVmDisplayFormat
    {
        #region Данные

        /// <summary>
        /// Null stands for a cell with no number; ToString then yields an empty string rather than
        /// a zero.
        /// </summary>
        private double? _value;
        
        private string _numericFormat;
        
        private Brush _foreground;
        
        private Brush _background;

        private string _fontName;
        
        /// <summary>
        /// Unset styling fields keep their type defaults, so FontSize is 0 and the brushes and font
        /// name are null until assigned.
        /// </summary>
        private double _fontSize;

        private FontWeight _fontWeight;
       
        private FontStyle _fontStyle;

        private TextWrapping _textWrapping;
       
        private TextAlignment _textAlignment;

        private bool _isStrikeThrough;
        
        #endregion

        #region Конструкторы

        /// <summary>
        /// Leaves Value null, so a new instance prints as an empty string.
        /// </summary>
        public VmDisplayDouble()
        { }

        public VmDisplayDouble(double? value)
        {
            _value = value;
        }
        
        #endregion

        #region Свойства

        public double? Value
        {
            get
            { return _value; }
            // Setters only store the value; nothing here raises a change notification or validates
            // input.
            set
            { _value = value; }
        }

        public string NumericFormat
        {
            get
            {
                return _numericFormat;
            }
            set
            {
                _numericFormat = value;
            }
        }

        public Brush Foreground
        {
            get
            {
                return _foreground;
            }
            set
            {
                _foreground = value;
            }
        }

        public Brush Background
        {
            get
            {
                return _background;
            }
            set
            {
                _background = value;
            }
        }

        public string FontName
        {
            get
            {
                return _fontName;
            }
            set
            {
                _fontName = value;
            }
        }

        public double FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                _fontSize = value;
            }
        }

        public FontWeight FontWeight
        {
            get
            {
                return _fontWeight;
            }
            set
            {
                _fontWeight = value;
            }
        }

        public FontStyle FontStyle
        {
            get
            {
                return _fontStyle;
            }
            set
            {
                _fontStyle = value;
            }
        }

        public TextWrapping TextWrapping
        {
            get
            {
                return _textWrapping;
            }
            set
            {
                _textWrapping = value;
            }
        }

        public TextAlignment TextAlignment
        {
            get
            {
                return _textAlignment;
            }
            set
            {
                _textAlignment = value;
            }
        }

        public bool IsStrikeThrough
        {
            get
            {
                return _isStrikeThrough;
            }
            set
            {
                _isStrikeThrough = value;
            }
        }
        #endregion

        #region Методы

        /// <summary>
        /// A value of 3.14159 with NumericFormat F2 gives 3.14; with a null format the general
        /// format is used, giving 3.14159. The current culture decides the decimal separator, and
        /// an invalid format string raises FormatException.
        /// </summary>
        public override string ToString()
        {
            if (Value == null)
            {
                return String.Empty;
            }

            return Value.Value.ToString(NumericFormat);
        } 
        #endregion
    }
}
