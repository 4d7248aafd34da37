/*
 * Wraps the Container view from the Codificator13 assembly in a WPF user control; the XAML wires
 * DataContextChanged to the handler below.
 */
using System.Windows;
using System.Windows.Controls;
using ZalviRix;
using Xceed.Wpf.AvalonDock;

namespace ArosLeader
{
    /// <summary>
    /// Interaction logic for CodificatorControl.xaml
    /// </summary>
    public partial class CodificatorControl : UserControl
    {
        public CodificatorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the DataContext changes; it does nothing, so Container gets the new
        /// context only through normal WPF inheritance.
        /// </summary>
        private void CodificatorControl_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }


    }
}
