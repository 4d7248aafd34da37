// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// a cost split by field. It sits in namespace braleRen, where the grouper and the factor tables find
// it, because the estimate model (ArosCore.Interfaces.Costs.ICost) is imported beside
// braleRen.EstimateCalculator by 006's Recalcer and one name there would be ambiguous.
using braleRen.EstimateCalculator;

namespace braleRen
{
    public interface ICost
    {
        ICostValue SalaryWorking { get; }
        ICostValue SalaryMachinist { get; }
        ICostValue Machine { get; }
        ICostValue Equipment { get; }
        ICostValue MainMaterial { get; }
        ICostValue Material { get; }
        ICostValue Transporation { get; }
        ICostValue DirectCost { get; }
    }
}
