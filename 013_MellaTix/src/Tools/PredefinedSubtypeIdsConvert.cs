/*
 * Turns a predefined column kind and its sub-number (e.g. 2110, 1) into the Guid that keys the
 * column (IVM_LayerColumn.Columnsubtype): the kind fills the first four bytes and the sub-number
 * the last eight, so every pair gives its own Guid and the same pair always the same one.
 */
using System;

namespace MellaTix.Tools
{
    public static class PredefinedSubtypeIdsConvert
    {
        public static Guid ToUniqueIdentifier(int type, int subtype)
        {
            return new Guid(type, 0, 0, BitConverter.GetBytes((long)subtype));
        }
    }
}
