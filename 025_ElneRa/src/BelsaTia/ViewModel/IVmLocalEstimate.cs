/*
 * Dockable local-estimate document that is both a root window and a dock window and holds a
 * settable layer.
 */
using System.ComponentModel;
using System.Windows;
using Xceed.Wpf.AvalonDock.Layout;
using ElneRa.Interfaces;
using ElneRa;

namespace BelsaTia.ViewModel
{
    public interface IVmLocalEstimate : IVmDockRootWindow, IVmDockWindow, INotifyPropertyChanged
    {
        IVM_Layer Layer { get; set; }
    }
}
