// Stands in for the missing xArosLib library: the view model of a location, over its link.
namespace xArosLib.ViewModel
{
    public class VM_Location
    {
        public UUIDData Value { get; set; }
    }
}
