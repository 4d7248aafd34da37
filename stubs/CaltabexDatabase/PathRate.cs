// Stands in for the missing CaltabexDatabase library: a rate of a reference path (an item under the path's nodes of
// M_PATH / X_PATH): its measure and the code of the record it leads to.
namespace CaltabexDatabase
{
    public class PathRate
    {
        public string Rate { get; set; }

        public string Code { get; set; }
    }
}
