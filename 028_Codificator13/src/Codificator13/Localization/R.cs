// The texts of the codificator's messages. The part's resource file is not in the repository, so
// each text is its own name.
namespace Codificator13.Localization
{
    internal static class R
    {
        internal static string РодительскаяФормаОчиста => nameof(РодительскаяФормаОчиста);
    }
}
