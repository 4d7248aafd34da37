// Stands in for the missing CaltabexCommonWpf library: small helpers for WPF elements.
using System.Windows;

namespace CaltabexCommonWpf
{
    public static class WpfHelpers
    {
        /// <summary>Brings the element's window forward (when it is a window) and gives it the focus.</summary>
        public static void SetFocusToControl(UIElement control)
        {
            (control as Window)?.Activate();
            control.Focus();
        }
    }
}
