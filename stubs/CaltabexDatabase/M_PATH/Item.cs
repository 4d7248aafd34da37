// Stands in for the missing CaltabexDatabase library: a record of the material reference (009's M_PATH).
using CaltabexDatabase;

namespace EvtaVo.Rb.Public.M_PATH
{
    public class Item : PathItem
    {
        public string FullName { get; set; }

        public bool Rental { get; set; }
    }
}
