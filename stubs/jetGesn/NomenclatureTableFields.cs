// Stands in for the missing jetGesn library: fields of the GESN base's nomenclature. The old schema is not in the repository:
// each constant holds its own name.
namespace jetGesn.gesn
{
    public static class NomenclatureTableFields
    {
        public const string LaborCosts_field = "LaborCosts";
        public const string PricePL_field = "PricePL";
        public const string PriceGU_field = "PriceGU";
    }
}
