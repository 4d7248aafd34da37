/*
 * Fields of the old estimates' nomenclature (count, price, transport). The old schema is not in the
 * repository: each constant holds its own name.
 */
namespace LanreMex.Common
{
    public static class NomenclatureTableFields
    {
        public const string Count_field = "Count";
        public const string Price_field = "Price";
        public const string Trans_field = "Trans";
    }
}
