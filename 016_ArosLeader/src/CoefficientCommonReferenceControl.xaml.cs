/*
 * Code-behind for the common coefficients reference panel; the constructor does nothing beyond
 * loading its XAML markup.
 */
using System.Windows.Controls;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for CoefficientCommonReferenceControl.xaml
    /// </summary>
    public partial class CoefficientCommonReferenceControl : UserControl
    {
        public CoefficientCommonReferenceControl()
        {
            InitializeComponent();
        }
    }
}
