/*
 * Root-level search result with the same Tp, TpBytes and TpInfo members as the group result.
 */
using EvtaVo.Rb.Public;
namespace EvtaVo.Rb
{
    public interface ICodificatorFindedRoot : ICodificatorFindedItem
    {
        ITpStream Tp { get;}
        byte[] TpBytes { get; set;}
        int TpInfo { get; set;}
    }
}
