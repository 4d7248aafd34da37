/*
 * Theme options control; its code-behind only loads the markup, an empty grid, and adds no
 * behaviour of its own.
 */
using System.Windows.Controls;

namespace ArosLeader.Settings
{
    /// <summary>
    /// Логика взаимодействия для ThemeOptionsControl.xaml
    /// </summary>
    public partial class ThemeOptionsControl : UserControl
    {
        public ThemeOptionsControl()
        {
            InitializeComponent();
        }
    }
}
