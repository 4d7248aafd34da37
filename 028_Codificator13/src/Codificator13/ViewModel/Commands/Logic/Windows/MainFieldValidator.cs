/*
 * Validates the name and code text boxes and returns true for any input, so callers always
 * proceed.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Codificator13.Annotations;

namespace Codificator13.ViewModel.Commands.Logic.Windows
{
    public class MainFieldValidator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Validate([NotNull] TextBox _name, [NotNull] TextBox _code) { return true; }
    }
}
