// Stands in for the missing ArosCore library (the estimate model): a local estimate.
using System.Collections.Generic;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes
{
    public class EstimateLocal : EstimateRecord, IEstimateLocal
    {
        public CalcMethod Method { get; set; }

        public IList<IEstimateSection> Sections { get; } = new List<IEstimateSection>();
    }
}
