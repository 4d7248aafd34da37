// Stands in for the missing CaltabexCommonWpf library: the product's interface texts by section
// and key. The text files are not in the repository, so a text reads as its key.
namespace CaltabexCommonWpf
{
    public class TextLoader
    {
        public string this[string section, string key] => key;
    }
}
