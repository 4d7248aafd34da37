/*
 * The codificator tables a reference's prefixes are picked from.
 */
namespace ArosLeader.ViewModel
{
    public enum CodificatorKeysStrings
    {
        Pref_Category,
        Pref_Unit
    }
}
