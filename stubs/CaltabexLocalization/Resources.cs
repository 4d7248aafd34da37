// Stands in for the missing CaltabexLocalization library: the localised texts. The texts are not in
// the repository; each gives its own name.
namespace CaltabexLocalization
{
    public static class Resources
    {
        public static string noString => nameof(noString);
    }
}
