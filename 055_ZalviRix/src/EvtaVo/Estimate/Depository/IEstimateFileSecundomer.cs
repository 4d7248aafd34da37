/*
 * The autosave stopwatch of an estimate file: it tells when the estimate's save state changes.
 */
namespace EvtaVo.Estimate.Depository
{
    public interface IEstimateFileSecundomer
    {
        event SaveChangeDelegate StateChanged;
    }
}
