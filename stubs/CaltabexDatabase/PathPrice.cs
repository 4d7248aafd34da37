// Stands in for the missing CaltabexDatabase library: a price entry of a material or machine record for a project and
// zone (packed in the record's DATA in 009's layout, which is not in the repository, so none is read).
namespace CaltabexDatabase
{
    public class PathPrice
    {
        public int Project { get; set; }

        public int? Zone { get; set; }

        public string Name { get; set; }

        public string Id_Unit { get; set; }

        public string ItemRate_Old { get; set; }

        public double Price_Base { get; set; }

        public double Price_Current { get; set; }
    }
}
