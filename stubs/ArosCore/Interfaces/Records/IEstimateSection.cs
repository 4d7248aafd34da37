// Stands in for the missing ArosCore library (the estimate model): a section of a local estimate and the records (prices, resources) it holds.
using System.Collections.Generic;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimateSection : IEstimateRecord
    {
        IList<IEstimateRecord> Records { get; }
    }
}
