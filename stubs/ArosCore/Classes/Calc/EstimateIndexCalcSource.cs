// Stands in for the missing ArosCore library (the estimate model): what an index hands the estimate calculator.
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes.Calc
{
    public class EstimateIndexCalcSource : EstimateCalcSource
    {
        public EstimateIndexCalcSource(IEstimateIndex index) : base(index)
        {
        }
    }
}
