/*
 * Dockable material reference window with drag insertion; UpdatePosition takes an optional id and
 * an optional estimate zone, both null by default.
 */
using ElneRa;

namespace ElneRa
{
    using System;
    using System.ComponentModel;

    public interface IVmDockMaterialReferense : IVmDockWindow, INotifyPropertyChanged, IInsertableReference
    {
        void UpdatePosition(Guid? id = null, int? estimateZone = null);
    }
}
