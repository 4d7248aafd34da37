/*
 * Group-level search result that adds Tp and the settable TpBytes and TpInfo members.
 */
using EvtaVo.Rb.Public;
namespace EvtaVo.Rb
{
    public interface ICodificatorFindedGroup : ICodificatorFindedItem
    {
        ITpStream Tp { get; }
        byte[] TpBytes { get; set; }
        int TpInfo { get; set; }
    }

}
