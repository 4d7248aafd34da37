// Stands in for the missing ArosCore library (the estimate model): a local estimate: its calculation method and its sections.
using System.Collections.Generic;

namespace ArosCore.Interfaces.Records
{
    public interface IEstimateLocal : IEstimateRecord
    {
        CalcMethod Method { get; set; }

        IList<IEstimateSection> Sections { get; }
    }
}
