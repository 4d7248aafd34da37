// Stands in for the missing ArosCore library (the estimate model): a price (rate) line of an estimate: its resources, charges, indexes, use-indexes setting and cost total.
using System.Collections.Generic;
using ArosCore.Interfaces.Costs.Totals;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimatePrice : IEstimateRecord
    {
        IList<IEstimateResource> Resources { get; }

        IList<IEstimateCharge> Charges { get; }

        IList<IEstimateIndex> Indexes { get; }

        bool UseIndexes { get; }

        ICostTotal CostTotal { get; }
    }
}
