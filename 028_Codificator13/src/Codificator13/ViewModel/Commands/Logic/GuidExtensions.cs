// Turns a number id of the старт table into the Guid the codificator's rows are keyed by: the number
// fills the first fields, as 1 gives 00000001-0000-0000-0000-000000000000.
using System;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal static class GuidExtensions
    {
        public static Guid AsGuid(this long value) => new Guid((int)value, (short)(value >> 32), (short)(value >> 48), new byte[8]);
    }
}
