/*
 * How a reference shows its items' short names: on one line or on several.
 */
namespace ArosLeader.LeaderSettings
{
    public enum ShortNameMode
    {
        ShortName,
        MultiLineShortName
    }
}
