/*
 * Numeric text box. Two static regexes describe plain and exponent number formats built with the
 * current culture's decimal separator, and a bool dependency property, registered as "Минус" with
 * default false, is exposed through UseMinus. RegEx returns null, IsTextAllowed returns true, and
 * the overridden text-input and lost-focus handlers have empty bodies, so typed text is not
 * filtered by this class.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Codificator13.Annotations;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public class TextBoxOwn : TextBox
    {
        /// <summary>
        /// The separator is put into the pattern as is, followed by *. With a comma separator this
        /// gives ^-?\d+,*\d*$, which matches "12", "-12,5" and "12,".
        /// </summary>
        public static Regex regex  = new Regex(@"^-?\d+" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + @"*\d*$");
        /// <summary>
        /// Same prefix as regex, but the value must end with e and digits, so with a comma
        /// separator "1,5e3" matches and "1,5" does not.
        /// </summary>
        public static Regex regex2 = new Regex(@"^-?\d+" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + @"*\d*[e]\d+$");

        public static readonly DependencyProperty UseMinusProperty =
            DependencyProperty.Register("Минус", typeof(bool), typeof(TextBoxOwn), new UIPropertyMetadata(false));

        private static readonly string[] separators = { "", "" };

        private int selectionStart;

        public Regex RegEx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public bool UseMinus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (bool)GetValue(UseMinusProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(UseMinusProperty, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsTextAllowed(string text) { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPreviewTextInput(TextCompositionEventArgs e) {  }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLostFocus(RoutedEventArgs e) {  }
    }
}
