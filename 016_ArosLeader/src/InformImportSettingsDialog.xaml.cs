/*
 * Code-behind for a MahApps Metro window holding import settings; the constructor only loads its
 * XAML.
 */
using MahApps.Metro.Controls;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for InformImportSettingsDialog.xaml
    /// </summary>
    public partial class InformImportSettingsDialog : MetroWindow
    {
        public InformImportSettingsDialog()
        {
            InitializeComponent();
        }
    }
}
