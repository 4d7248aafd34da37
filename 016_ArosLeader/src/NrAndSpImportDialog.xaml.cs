/*
 * Code-behind for a MahApps Metro import dialog; its constructor only loads the XAML markup.
 */
using MahApps.Metro.Controls;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for NrAndSpImportDialog.xaml
    /// </summary>
    public partial class NrAndSpImportDialog : MetroWindow
    {
        public NrAndSpImportDialog()
        {
            InitializeComponent();
        }
    }
}
