/*
 * The context menu of a screen's tab: one item per command of the grid toolbar's function list,
 * captioned with its tooltip; adding it replaces the tab's menu.
 */
using System.Linq;
using System.Windows.Controls;
using ArosLeader.Models.ControlActions.DataGridLocal.Commands;

namespace ArosLeader.Models.ControlActions.ContextMenu
{
    public class ContextMenuObject
    {
        private static readonly ContextMenuObject _instance = new ContextMenuObject();

        public static ContextMenuObject Instance()
        {
            return _instance;
        }

        public void AddOrReplaceContextMenuTab(object viewModel, TabItem tab)
        {
            tab.ContextMenu = new System.Windows.Controls.ContextMenu
            {
                ItemsSource = UiFunctionHolder.GetFunctionList()
                    .Select(command => new MenuItem { Header = command.ToolTip, Command = command })
                    .ToList()
            };
        }
    }
}
