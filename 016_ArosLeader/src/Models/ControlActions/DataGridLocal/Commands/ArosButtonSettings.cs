/*
 * The icons of the grid toolbar's buttons, by button name; a refresh replaces those it is given.
 */
using System.Collections.Generic;

namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    public static class ArosButtonSettings
    {
        private static readonly Dictionary<SettingsForUpdateLocalGridUserControl.ButtonNames, object[]> _icons =
            new Dictionary<SettingsForUpdateLocalGridUserControl.ButtonNames, object[]>();

        public static void RefreshButtonsIcons(Dictionary<SettingsForUpdateLocalGridUserControl.ButtonNames, object[]> resources)
        {
            foreach (var resource in resources)
                _icons[resource.Key] = resource.Value;
        }
    }
}
