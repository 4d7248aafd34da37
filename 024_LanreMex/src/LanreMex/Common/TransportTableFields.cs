/*
 * Fields of the old estimates' transport and price lines. The old schema is not in the repository:
 * each constant holds its own name.
 */
namespace LanreMex.Common
{
    public static class TransportTableFields
    {
        public const string PriceForTransp_field = "PriceForTransp";
        public const string Weight_field = "Weight";
        public const string Volume_field = "Volume";
        public const string KoefTier_field = "KoefTier";
        public const string TransportCosts_field = "TransportCosts";
        public const string LaborCosts_field = "LaborCosts";
        public const string City_field = "City";
        public const string EdnLPer_field = "EdnLPer";
        public const string EnrLPer_field = "EnrLPer";
        public const string KoperCost_field = "KoperCost";
        public const string RepTransp_field = "RepTransp";
        public const string EdnLob_field = "EdnLob";
        public const string WeightedAvge_field = "WeightedAvge";
        public const string EnrPer_field = "EnrPer";
        public const string KlBazPer_field = "KlBazPer";
        public const string TrBazPer_field = "TrBazPer";
        public const string TransportPrice_field = "TransportPrice";
        public const string BalTime_field = "BalTime";
    }
}
