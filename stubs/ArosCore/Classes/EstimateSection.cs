// Stands in for the missing ArosCore library (the estimate model): a section of a local estimate, its name and the records it holds.
using System.Collections.Generic;
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes
{
    public class EstimateSection : EstimateRecord, IEstimateSection
    {
        public string Name { get; set; }

        public IList<IEstimateRecord> Records { get; } = new List<IEstimateRecord>();
    }
}
