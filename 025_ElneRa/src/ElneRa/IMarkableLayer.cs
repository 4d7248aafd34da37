/*
 * Lets a layer return its records of one mark type, either all of them or those between two
 * records.
 */
using System.Collections.Generic;
using System.Linq;
using ElneRa.Interfaces;

namespace ElneRa
{
    public interface IMarkableLayer
    {
        IEnumerable<IMarkType> AllRecordsWithType(IMarkType type);
        IEnumerable<IMarkType> GetRangeWithType(IMarkType from, IMarkType to, IMarkType type);
    }
}
