// The hidden-string table DefaultTemplates reads its binding paths from (an obfuscator's table, not
// in the repository): nothing is decoded, so it hands back no text.
namespace DraraLix.Columns
{
    internal static class ResourceStrings
    {
        internal static string GetString(int index)
        {
            return null;
        }
    }
}
