/*
 * The two kinds of the common coefficients reference: coefficients with lines, and without them
 * (the kind that offers the shopping button).
 */
namespace ArosLeader.ViewModel
{
    public enum CoefficientReferenceType
    {
        WithLines,
        WithoutLines
    }
}
