/*
 * A composite estimate that can be exported: the path its export is written to.
 */
namespace ArosLeader.ViewModel
{
    public interface PropertyChangedAction
    {
        string PathForExport { get; }
    }
}
