// Stands in for the missing CaltabexCommonWpf library: the technical part shown program-wide, by
// the code of the price it belongs to.
namespace CaltabexCommonWpf.Parent
{
    public static class GlobalTvm
    {
        public static string Code { get; set; }
    }
}
