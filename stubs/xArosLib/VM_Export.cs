// Stands in for the missing xArosLib library: the view model of an export, over its link.
namespace xArosLib.ViewModel
{
    public class VM_Export
    {
        public UUIDData Value { get; set; }
    }
}
