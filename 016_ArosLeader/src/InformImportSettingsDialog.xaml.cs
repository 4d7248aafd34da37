/*
 * Code-behind for a MahApps Metro window holding import settings: the documents to copy into the
 * reference information and whether they go to the user's folder or the shared one.
 */
using System.Windows;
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

        /// <summary>
        /// The documents picked, none until the user picks.
        /// </summary>
        public string[] FileNames { get; private set; } = new string[0];

        public bool InUsersFolder => UsersFolderBox.IsChecked == true;

        private void BrowseOnClick(object sender, RoutedEventArgs e)
        {
            FileNames = NrAndSpImportDialog.Browse(this, FilesBox, FileNames, "Все файлы (*.*)|*.*", "Выбор документов справочной информации");
        }

        private void OkOnClick(object sender, RoutedEventArgs e)
        {
            if (FileNames.Length > 0)
                DialogResult = true;
        }
    }
}
