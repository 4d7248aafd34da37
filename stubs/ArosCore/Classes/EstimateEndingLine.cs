// Stands in for the missing ArosCore library (the estimate model): an ending line.
using System.Collections.Generic;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes
{
    public class EstimateEndingLine : EstimateRecord, IEstimateEndingLine
    {
        public IEstimateRecord Parent { get; set; }

        public IList<IEstimateEndingLine> Lines { get; } = new List<IEstimateEndingLine>();
    }
}
