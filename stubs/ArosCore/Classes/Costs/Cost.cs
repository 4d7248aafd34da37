// Stands in for the missing ArosCore library (the estimate model): a cost value of a record.
using ArosCore.Interfaces.Costs;

namespace ArosCore.Classes.Costs
{
    public class Cost : ICost
    {
        public object Parent { get; set; }

        public int CostAccuracy { get; set; }

        public double UDs { get; set; }

        public double OldUDs { get; set; }
    }
}
