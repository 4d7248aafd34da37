/*
 * The scopes of a user's own print template: a trial estimate, or source data already filled in.
 */
namespace ArosLeader.ViewModel
{
    public enum ArosScopeUsingGrunt
    {
        TrialEstimate,
        FilledSourceData
    }
}
