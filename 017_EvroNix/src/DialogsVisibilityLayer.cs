/*
 * Answers, by dialog name, whether a dialog is shown and what it is described as. Every dialog is
 * shown unless the user chose otherwise; the dialogs are named by their descriptions.
 */
namespace EvroNix
{
    static class DialogsVisibilityLayer
    {
        public static bool GetDlgVisibility(string name)
        {
            return true;
        }

        public static string GetDescription(string name)
        {
            return name;
        }
    }
}
