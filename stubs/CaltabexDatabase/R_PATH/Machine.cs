// Stands in for the missing CaltabexDatabase library: a machine of the normative base (027's generators take them; nothing is read from it).
namespace EvtaVo.Rb.Public.R_PATH
{
    public class Machine
    {
    }
}
