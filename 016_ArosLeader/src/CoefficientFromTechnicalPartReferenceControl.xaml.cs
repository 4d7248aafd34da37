/*
 * WPF user control for the reference of coefficients from the technical part: the screen's toolbar
 * over its hosted reference.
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
