/*
 * Code-behind for an empty MahApps Metro window; the constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZalviRix
{
    public partial class DataLoaderWindow : MahApps.Metro.Controls.MetroWindow
    {
        public DataLoaderWindow()
        {
            InitializeComponent();
        }
    }
}
