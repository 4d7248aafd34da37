/*
 * Supplies a non-generic IComparer that can be used for sorting.
 */
using System.Collections;
using System.Collections.Generic;

namespace ElneRa.Interfaces
{
    public interface ISortComparer
    {
        IComparer SortComparer { get; }
    }
}
