/*
 * The kinds of data a print template uses: standard, the source data, the user's own, mechanisms.
 */
namespace ArosLeader.ViewModel
{
    public enum ArosKindUsingGrunt
    {
        Std,
        SourceData,
        Personal,
        Mechanism
    }
}
