// Stands in for the missing CaltabexDatabase library: a record of the machine reference (table x_path).
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.X_PATH
{
    public class Item : PathItem
    {
    }
}
