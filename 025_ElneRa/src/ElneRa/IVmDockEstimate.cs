/*
 * A docked estimate window: whether it holds changes not yet saved, and the command that saves
 * them. The main window asks it before closing and at the end of a Windows session.
 */
using System;
using System.Windows.Input;

namespace ElneRa
{
    public interface IVmDockEstimate : IVmDockWindow
    {
        Boolean IsChanged { get; }

        ICommand SaveCommand { get; }
    }
}
