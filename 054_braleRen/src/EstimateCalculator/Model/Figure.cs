// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// one figure of an estimate's calculation.
namespace braleRen.EstimateCalculator
{
    public class Figure<T>
    {
        public T Value { get; set; }
    }
}
