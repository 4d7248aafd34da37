// Stands in for the missing library of the product's common enums (namespace ZalviRix.CommonEnums): the calculator that
// composes a price's lines (IEstimatePrice.LineCompositionType).
namespace ZalviRix.CommonEnums.LineCompositionCalulations
{
    public enum type_RowCalculator
    {
        Standart,
        Demontage,
        CustomByLabour
    }
}
