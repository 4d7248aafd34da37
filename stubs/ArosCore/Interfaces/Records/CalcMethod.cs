// Stands in for the missing ArosCore library (the estimate model): the calculation method of a local estimate (only the one the parts name).
namespace ArosCore.Interfaces.Records
{
    public enum CalcMethod
    {
        /// <summary>Expert estimate: the rounded unit value is kept as the old value too.</summary>
        ExpertEstimate = 1
    }
}
