// Stands in for the missing xArosTemplateGenerator library: a print template as the generator's
// list offers it (its name, id, the server's tag and the kind and scope of the data it uses); an
// estimate to print names its template by one.
namespace xArosTemplateGenerator
{
    public class ListBoxItems
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public string Tag { get; set; }

        public int Kind { get; set; }

        public int Scope { get; set; }
    }
}
