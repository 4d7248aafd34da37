/*
 * Code-behind for the regions reference panel; its constructor does nothing beyond loading the
 * XAML markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for RegionsReferenceControl.xaml
    /// </summary>
    public partial class RegionsReferenceControl : UserControl
    {
        public RegionsReferenceControl()
        {
            InitializeComponent();
        }
    }
}
