// Stands in for the missing ArosCore library (the estimate model): the cost total of a price: one ending line per field and the main resources it is made of.
using System.Collections.Generic;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;

namespace ArosCore.Interfaces.Costs.Totals
{
    public interface ICostTotal
    {
        /// <summary>The ending line of the field and line the line info names.</summary>
        IEstimateEndingLine Field(ILineInfo lineInfo);

        IEnumerable<IEstimateMainResource> MainResources { get; }
    }
}
