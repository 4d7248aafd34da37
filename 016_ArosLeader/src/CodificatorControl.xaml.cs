/*
 * Wraps the Container view from the Codificator13 assembly in a WPF user control, the view of the
 * codificator's dock window (App.xaml's data template), under a toolbar with «Вставить перенесенное»;
 * the XAML wires DataContextChanged to the handler below.
 */
using System.Windows;
using System.Windows.Controls;
using ZalviRix;
using Xceed.Wpf.AvalonDock;
using ArosLeader.ViewModel;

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
        /// Runs each time the DataContext changes: the Container takes the dock window's
        /// codificator as its own context, and the window's drag buffer.
        /// </summary>
        private void CodificatorControl_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            VmDockCodificatorReference reference = e.NewValue as VmDockCodificatorReference;
            Container.DataContext = reference?.Codificator;
            Container.ArosDragable = reference?.DragBuffer;
        }


    }
}
