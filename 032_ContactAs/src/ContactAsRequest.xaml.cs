/*
 * Window class for the contact request dialog, loading its XAML layout.
 */
using MahApps.Metro.Controls;

namespace ContactAs
{
    public partial class ContactAsRequestWindow : MetroWindow
    {
        public ContactAsRequestWindow()
        {
            InitializeComponent();
        }
    }
}
