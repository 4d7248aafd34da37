// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// factors per cost field (one value, or several), and the charges and indexes that carry them.
using System.Collections.Generic;

namespace braleRen.EstimateCalculator
{
    public interface IFactor : IFactorTemplate<double?>
    {
    }

    public interface IFactorSet : IFactor
    {
    }

    public interface IMultiFactor : IFactorTemplate<IEnumerable<double>>
    {
    }

    public interface ICharge : IFactor
    {
    }

    public interface IIndex : IFactor
    {
    }
}
