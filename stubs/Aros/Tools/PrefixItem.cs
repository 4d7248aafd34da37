// Stands in for the missing Aros library: the prefix the administrator chose to put before the
// components' values.
namespace Aros.Tools
{
    public static class PrefixItem
    {
        public static string SelectedItem { get; set; }
    }
}
