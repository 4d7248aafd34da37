// Stands in for the missing DaNetCaltabex library: fields of the old databases' Staff table. The old schema is not in the
// repository: each constant holds its own name.
namespace DaNetCaltabex
{
    public static class GeneralFunctionsTable
    {
        public const string Use_field = "Use";
        public const string U1_field = "U1";
    }
}
