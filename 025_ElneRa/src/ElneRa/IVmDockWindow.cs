/*
 * Common contract for every docked window view model: identity by ContentId, title, active and
 * selected state, close, float, split and dock commands with matching capability flags, locking,
 * and a Closed event.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ElneRa
{
    public interface IVmDockWindow : INotifyPropertyChanged
    {
        /// <summary>
        /// The split commands have setters, so they can be assigned from outside the window.
        /// </summary>
        ICommand SplitVerticalCommand { get; set; }
        ICommand SplitHorizontalCommand { get; set; }
        
        Guid ContentId { get; set; }

        ICommand CloseCommand { get; }
        ICommand CloseAllButThisCommand { get; }
        ICommand FloatCommand { get; }
        ICommand DockAsDocumentCommand { get; }
        
        Boolean IsClosed { get; set; }

        Boolean CanClose { get; set; }
        String Title { get; set; }

        Boolean IsActive { get; set; }
        Boolean IsSelected { get; set; }

        Boolean CanFloat { get; }
        Boolean CanSplitVertical { get; }
        Boolean CanSplitHorizontal { get; }

        void Close();
        event EventHandler Closed;

        Boolean CanLock { get; }
        Boolean IsLocked { get; set; }

    }
}
