// The part of the estimate calculator (braleRen.EstimateCalculator) that is missing from the repository:
// the base of objects that carry no commentary.
namespace braleRen.EstimateCalculator.commentary_policy
{
    public abstract class can_commentary_false
    {
    }
}
