/*
 * Index-base connection in its light form, as ICaltabexConnectionManager hands out the new index
 * base (RbIndNewConnectionCaltabex); the full form is IRbIndCaltabexConnectionFull.
 */
namespace EvtaVo.Data
{
    public interface IRbIndCaltabexConnectionLight : ICaltabexConnection
    {
    }
}
