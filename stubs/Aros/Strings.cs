// Stands in for the missing Aros library: the editor's localised texts. The texts are not in the
// repository; each gives its own name.
namespace Aros
{
    public static class Strings
    {
        public static string CommandWindowAutoCaption => nameof(CommandWindowAutoCaption);

        public static string TimerForAutoSaveFinishes => nameof(TimerForAutoSaveFinishes);
    }
}
