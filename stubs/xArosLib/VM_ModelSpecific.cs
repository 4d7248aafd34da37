// Stands in for the missing xArosLib library: the root of a model opened from a base, with the URI
// path it was opened by.
namespace xArosLib.ViewModel
{
    public class VM_ModelSpecific
    {
        public string URI_PATH { get; set; }
    }
}
