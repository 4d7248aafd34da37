// Stands in for the missing ArosCore library (the estimate model): the price total of a resource: one ending line per field and the price details.
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;

namespace ArosCore.Interfaces.Costs.Totals
{
    public interface IPriceTotal
    {
        IEstimateEndingLine Field(ILineInfo lineInfo);

        IPriceDetails PriceDetails { get; }
    }
}
