/*
 * Holds one string-to-double helper, mConvert.StrToDouble, which reads a number written with a
 * comma or a point and gives 0 for text that is not a number.
 */
namespace ZalviRix
{
    public static class NorvolixTools
    {
        public static class mConvert
        {
            [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static double StrToDouble(string str)
            {
                double value;
                if (str == null || !double.TryParse(str.Replace(" ", "").Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                    return 0;
                return value;
            }
        }
    }
}
