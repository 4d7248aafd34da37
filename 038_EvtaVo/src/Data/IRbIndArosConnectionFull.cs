/*
 * The full connection to the reference books and indexes that the leader's licence timer keeps
 * (016 ArosLeader.ViewModel.LicenceTimer); no member of it is used in the repository.
 */
namespace EvtaVo.Data
{
    public interface IRbIndArosConnectionFull
    {
    }
}
