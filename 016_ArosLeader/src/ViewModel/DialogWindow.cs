/*
 * The window that owns the dialogs opened from an external part of the program.
 */
using System.Windows;

namespace ArosLeader.ViewModel
{
    public static class DialogWindow
    {
        public static Window owner;
    }
}
