/*
 * The object estimate's history tables: the changes that can be undone and those that can be redone.
 */
using System.Data;

namespace ArosLeader.ViewModel
{
    public interface IObjectEstimateTables
    {
        DataTable KufHistory { get; }
        DataTable KufRedo { get; }
    }
}
