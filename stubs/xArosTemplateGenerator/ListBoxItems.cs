// Stands in for the missing xArosTemplateGenerator library: a print template as the generator's
// list offers it; an estimate to print names its template by one.
namespace xArosTemplateGenerator
{
    public class ListBoxItems
    {
    }
}
