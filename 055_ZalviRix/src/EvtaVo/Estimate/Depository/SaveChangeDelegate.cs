/*
 * Called when an estimate's autosave state changes, with the estimate concerned.
 */
namespace EvtaVo.Estimate.Depository
{
    public delegate void SaveChangeDelegate(IzCaltabexEstimate estimate);
}
