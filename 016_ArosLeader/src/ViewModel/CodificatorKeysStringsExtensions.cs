/*
 * The table of a codificator key (named as the key) and the column its values are picked from.
 */
namespace ArosLeader.ViewModel
{
    public static class CodificatorKeysStringsExtensions
    {
        public static string TableName(this CodificatorKeysStrings key)
        {
            return key.ToString();
        }

        public static string ColumnName(this CodificatorKeysStrings key)
        {
            return "Name";
        }
    }
}
