/*
 * Settings window based on MetroWindow; the constructor only loads its markup.
 */
using MahApps.Metro.Controls;

namespace ArosLeader.Settings
{
    public partial class SettingsDialog : MetroWindow
    {
        public SettingsDialog()
        {
            InitializeComponent();
        }
    }
}
