// Stands in for the missing DaNetCaltabex library: the old databases' table of line endings (Natryad) and its fields. The old
// schema is not in the repository: each constant holds its own name.
namespace DaNetCaltabex
{
    public static class NatryadTable
    {
        public const string TableName = "Natryad";
        public const string FutureParent_field = "FutureParent";
        public const string Fln_field = "Fln";
        public const string Per_field = "Per";
        public const string Num1_field = "Num1";
        public const string Num2_field = "Num2";
        public const string Type2_field = "Type2";
    }
}
