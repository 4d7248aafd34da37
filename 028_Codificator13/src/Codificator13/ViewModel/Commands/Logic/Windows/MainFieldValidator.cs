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
            TextBox empty = string.IsNullOrWhiteSpace(_name.Text) ? _name : string.IsNullOrWhiteSpace(_code.Text) ? _code : null;
            empty?.Focus();
            return empty == null;
        }
    }
}
