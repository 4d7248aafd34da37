/*
 * Code-behind for a MahApps Metro import dialog: the user picks the overhead and profit (NR and
 * SP) exchange files, which the import then reads.
 */
using System.Windows;
using System.Windows.Controls;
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

        /// <summary>
        /// Lets the user pick the files of an import dialog and lists them in its box; a cancel
        /// keeps the files picked before.
        /// </summary>
        internal static string[] Browse(Window owner, TextBox box, string[] fileNames, string filter, string title)
        {
            var dialog = new OpenFileDialog { Filter = filter, Title = title, Multiselect = true };
            if (dialog.ShowDialog(owner) != true)
                return fileNames;
            box.Text = string.Join("; ", dialog.FileNames);
            return dialog.FileNames;
        }

        private void BrowseOnClick(object sender, RoutedEventArgs e)
        {
            FileNames = Browse(this, FilesBox, FileNames, SExport_LiEndingIO.AnkFilter, SExport_LiEndingIO.AnkImportTitle);
        }

        private void OkOnClick(object sender, RoutedEventArgs e)
        {
            if (FileNames.Length > 0)
                DialogResult = true;
        }
    }
}
