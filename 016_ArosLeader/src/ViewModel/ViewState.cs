/*
 * The view side of a docked screen: the grid control it hosts (none until a view hosts one), the
 * tab control its tabs open in, and the view's data context (the screen that owns that tab
 * control).
 */
using System.Windows.Controls;

namespace ArosLeader.ViewModel
{
    public class ViewState
    {
        public IArosViewControl ViewControl { get; set; } = new EmptyViewControl();

        public TabControl TabControl { get; set; } = new TabControl();

        public object ViewDataContext { get; set; }
    }
}
