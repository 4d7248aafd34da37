/*
 * A cell of a composite estimate: the columns its value is made of, each with its kind.
 */
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public interface IArosCell
    {
        IDictionary<string, ArosColumnType> ClearColumns { get; }
    }
}
