/*
 * Code-behind for a MahApps Metro import dialog: the user picks the overhead and profit (NR and
 * SP) exchange files, which the import then reads.
 */
using System.Windows;
using MahApps.Metro.Controls;
using Microsoft.Win32;
using ZalviRix;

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

        /// <summary>
        /// The files picked, none until the user picks.
        /// </summary>
        public string[] FileNames { get; private set; } = new string[0];

        private void BrowseOnClick(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = SExport_LiEndingIO.AnkFilter, Title = SExport_LiEndingIO.AnkImportTitle, Multiselect = true };
            if (dialog.ShowDialog(this) != true)
                return;
            FileNames = dialog.FileNames;
            FilesBox.Text = string.Join("; ", FileNames);
        }

        private void OkOnClick(object sender, RoutedEventArgs e)
        {
            if (FileNames.Length > 0)
                DialogResult = true;
        }
    }
}
