/*
 * Dockable codificator reference window with drag insertion; UpdatePosition takes a record id and
 * an untyped object item.
 */
using System;
using ElneRa;
using System.ComponentModel;

namespace BelsaTia.ViewModel
{
    public interface IVmDockCodificatorReferense : IVmDockWindow, INotifyPropertyChanged, IInsertableReference
    {
        void UpdatePosition(Guid id, object item);
    }
}
