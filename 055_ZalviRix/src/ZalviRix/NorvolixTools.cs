/*
 * Holds one string-to-double helper, mConvert.StrToDouble, which as shown returns 0 for every
 * input.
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
                return 0;
            }
        }
    }
}
