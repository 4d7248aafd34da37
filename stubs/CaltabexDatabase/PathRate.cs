// Stands in for the missing CaltabexDatabase library: a rate of a reference path (tables m_path_inf, x_path_inf): its
// measure and the code of the record it leads to.
namespace CaltabexDatabase
{
    public class PathRate
    {
        public string Rate { get; set; }

        public string Code { get; set; }
    }
}
