// Stands in for the missing ArosCore library (the estimate model): what a record hands the estimate calculator.
using ArosCore.Interfaces.Records;

namespace ArosCore.Classes.Calc
{
    public class EstimateCalcSource
    {
        public EstimateCalcSource(IEstimateRecord record)
        {
            Record = record;
        }

        public IEstimateRecord Record { get; }
    }
}
