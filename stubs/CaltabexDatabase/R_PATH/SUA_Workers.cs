// Stands in for the missing CaltabexDatabase library: the kind of staff of a rate's labour in the old reference.
namespace EvtaVo.Rb.Public.R_PATH
{
    public enum SUA_Workers
    {
        Officers,
        Workers,
        Drivers
    }
}
