// Stands in for the missing ArosCore library (the estimate model): the resources a price total is made of.
using System.Collections.Generic;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Interfaces.Costs.Totals
{
    public interface IPriceDetails
    {
        IEnumerable<IEstimateResource> PriceResources { get; }
    }
}
