// Stands in for the missing ArosCommon library: the product's constant strings. The company code
// comes with a licence; the stand-ins grant none, so it is empty.
namespace ArosCommon
{
    public static class ConstStrings
    {
        public static string CompanyCode => string.Empty;
    }
}
