// Stands in for the missing ArosCore library (the estimate model): a cost value of a record: its unit value (UDs), the value before an expert
// estimate (OldUDs), the number of decimals it keeps (CostAccuracy) and the object that owns it.
namespace ArosCore.Interfaces.Costs
{
    public interface ICost
    {
        object Parent { get; }

        int CostAccuracy { get; }

        double UDs { get; set; }

        double OldUDs { get; set; }
    }
}
