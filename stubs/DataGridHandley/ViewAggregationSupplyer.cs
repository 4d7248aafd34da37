// Stands in for the missing DataGridHandley library: supplies the view the row markers are grouped
// by; one is assigned for all grids.
namespace DataGridHandley
{
    public class ViewAggregationSupplyer
    {
        public static ViewAggregationSupplyer Factory() => new ViewAggregationSupplyer();

        public object ViewModelObjectView { get; set; }

        private static object view;

        public static bool Assigned { get; private set; }

        public static void ViewAggregationSupplyerAssign(object _view)
        {
            view = _view;
            Assigned = true;
        }
    }
}
