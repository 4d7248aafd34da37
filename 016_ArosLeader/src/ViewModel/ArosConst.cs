/*
 * The texts and names the composite estimate's printing uses: the print menu item's style, the
 * region prompts and the current region, and the base path of the printed data.
 */
namespace ArosLeader.ViewModel
{
    public static class ArosConst
    {
        public const string PrintItemLine = "PrintItemLine";
        public const string ExportEstimateShetRegion = "Выберите регион ";
        public const string SelectRegionCoordinalType = "координатного типа";
        public const string Colient = " для печати сметы";
        public const string SelectRegionTypeTitle = "Выбор диапазона типов регионов";
        public const string CurrentRegion = "Текущий";
        public const string BasePath = "";
    }
}
