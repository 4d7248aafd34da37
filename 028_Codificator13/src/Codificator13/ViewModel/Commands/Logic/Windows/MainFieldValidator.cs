/*
 * Validates the name and code text boxes: both must hold more than blanks.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Codificator13.Annotations;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public class MainFieldValidator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Validate([NotNull] TextBox _name, [NotNull] TextBox _code)
        {
            // Both must hold more than blanks; the first empty one gets the focus.
            if (MainFields.Filled(_name.Text, _code.Text))
                return true;
            (string.IsNullOrWhiteSpace(_name.Text) ? _name : _code).Focus();
            return false;
        }
    }

    /// <summary>
    /// The rule the dialog's boxes are held to, apart from the boxes: the name and the code hold
    /// more than blanks.
    /// </summary>
    internal static class MainFields
    {
        public static bool Filled(string _name, string _code)
        {
            return !string.IsNullOrWhiteSpace(_name) && !string.IsNullOrWhiteSpace(_code);
        }
    }
}
