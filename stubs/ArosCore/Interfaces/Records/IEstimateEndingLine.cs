// Stands in for the missing ArosCore library (the estimate model): a line of an ending, the record it belongs to and the lines it is made of.
using System.Collections.Generic;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimateEndingLine : IEstimateRecord
    {
        IEstimateRecord Parent { get; }

        IList<IEstimateEndingLine> Lines { get; }
    }
}
