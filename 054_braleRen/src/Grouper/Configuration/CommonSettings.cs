// The part of the grouper (braleRen.Grouper) that is missing from the repository: the tolerance under which a
// figure counts as zero. The real value is not in the repository.
namespace braleRen.Grouper.Configuration
{
    public static class CommonSettings
    {
        public const double D = 1e-6;
    }
}
