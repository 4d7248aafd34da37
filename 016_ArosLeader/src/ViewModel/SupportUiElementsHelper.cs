/*
 * Refreshes the buttons of every screen: each command is asked again whether it can run.
 */
using System.Windows.Input;

namespace ArosLeader.ViewModel
{
    public static class SupportUiElementsHelper
    {
        public static void UpdateAllButtons()
        {
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
