// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// one value per cost field.
namespace braleRen.EstimateCalculator
{
    public interface IFactorTemplate<T>
    {
        T Salary_Working { get; }
        T Salary_Machinist { get; }
        T Machine { get; }
        T Equipment { get; }
        T MainMaterial { get; }
        T Material { get; }
        T Transportation { get; }
        T DirectCost { get; }
    }
}
