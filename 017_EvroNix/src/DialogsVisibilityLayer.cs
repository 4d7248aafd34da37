/*
 * Answers, by dialog name, whether a dialog is shown and what it is described as. Every dialog is
 * shown unless the user chose otherwise; the dialogs are named by their descriptions.
 */
using System.Linq;

namespace EvroNix
{
    static class DialogsVisibilityLayer
    {
        public static bool GetDlgVisibility(string name)
        {
            var dialogs = ArosSettingsList.AllSettings?.DialogsVisibilityOptions;
            if (dialogs == null) return true;
            var dialog = new[] { dialogs.ShowEstimateNeedConvertedToNewQuestion, dialogs.ShowProgramNeedAdminRightInformation }
                .FirstOrDefault(d => d != null && d.Name == name);
            return dialog?.UserValue?.Value ?? true;
        }

        public static string GetDescription(string name)
        {
            return name;
        }
    }
}
