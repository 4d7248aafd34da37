/*
 * WPF user control for the reference of coefficients from the technical part; the XAML it loads
 * has no child elements.
 */
using System.Windows.Controls;
using ZalviRix;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for CoefficientFromTechnicalPartReferenceControl.xaml
    /// </summary>
    public partial class CoefficientFromTechnicalPartReferenceControl : UserControl
    {
        public CoefficientFromTechnicalPartReferenceControl()
        {
            InitializeComponent();
        }
    }
}
