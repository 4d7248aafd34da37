/*
 * Dockable machine reference window with drag insertion; the UpdatePosition id is optional and
 * defaults to null.
 */
using System;
using System.ComponentModel;
using ElneRa;

namespace BelsaTia.ViewModel
{
    public interface IVmDockMachineReferense : IVmDockWindow, INotifyPropertyChanged, IInsertableReference
    {
        void UpdatePosition(Guid? id = null);
    }
}
