/*
 * The docked formula reference window, as the dock window creator hands it out (ElneRa's dock
 * contracts lack it; only the program uses it).
 */
using System.ComponentModel;

namespace ElneRa
{
    public interface IVmDockFormulaReferense : IVmDockWindow, INotifyPropertyChanged
    {
    }
}
