// Stands in for the missing CaltabexDatabase library: a record of the machine reference (009's X_PATH).
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.X_PATH
{
    public class Item : PathItem
    {
    }
}
