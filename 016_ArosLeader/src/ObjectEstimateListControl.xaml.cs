/*
 * Code-behind for the object estimate list panel; the constructor does nothing beyond loading its
 * XAML markup.
 */
using System.Windows.Controls;
using ElneRa;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for ObjectEstimateListControl.xaml
    /// </summary>
    public partial class ObjectEstimateListControl : UserControl
    {
        public ObjectEstimateListControl()
        {
            InitializeComponent();
        }
    }
}
