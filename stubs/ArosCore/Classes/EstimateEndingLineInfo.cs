// Stands in for the missing ArosCore library (the estimate model): the line info of an ending line built for a price or a resource.
using System;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes
{
    public class EstimateEndingLineInfo : ILineInfo
    {
        public EstimateEndingLineInfo(IEstimateEndingLine endingLine)
        {
            EndingLine = endingLine;
        }

        public IEstimateEndingLine EndingLine { get; }

        public string Field { get; set; }

        public string PriceField { get; set; }

        public Guid LineId { get; set; }
    }
}
