/*
 * Numeric text box. Two static regexes describe plain and exponent number formats built with the
 * current culture's decimal separator, and a bool dependency property UseMinus, default false,
 * lets a minus in. Typed text that would not leave a number in the box is dropped.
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
        /// The separator is put into the pattern escaped, followed by *. With a comma separator this
        /// gives ^-?\d+,*\d*$, which matches "12", "-12,5" and "12,"; a point stands for itself, not
        /// for any character.
        /// </summary>
        public static Regex regex  = new Regex(@"^-?\d+" + Regex.Escape(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + @"*\d*$");
        /// <summary>
        /// Same prefix as regex, but the value must end with e and digits, so with a comma
        /// separator "1,5e3" matches and "1,5" does not.
        /// </summary>
        public static Regex regex2 = new Regex(@"^-?\d+" + Regex.Escape(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + @"*\d*[e]\d+$");

        public static readonly DependencyProperty UseMinusProperty =
            DependencyProperty.Register(nameof(UseMinus), typeof(bool), typeof(TextBoxOwn), new UIPropertyMetadata(false));

        private static readonly string[] separators = { "", "" };

        private int selectionStart;

        public Regex RegEx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return regex; }
        }

        public bool UseMinus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (bool)GetValue(UseMinusProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(UseMinusProperty, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsTextAllowed(string text)
        {
            // A number being typed ("", "-", "12," or "1e") is whole once a digit follows.
            return (UseMinus || !text.StartsWith("-")) && (RegEx.IsMatch(text + "0") || regex2.IsMatch(text + "0"));
        }

        /// <summary>
        /// Drops typed text that would not leave a number in the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.Text));
            base.OnPreviewTextInput(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLostFocus(RoutedEventArgs e) { base.OnLostFocus(e); }
    }
}
