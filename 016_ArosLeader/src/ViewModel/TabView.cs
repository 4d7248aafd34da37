/*
 * A view model shown as a tab of the tab control the view is attached to; opening adds the tab,
 * selected.
 */
using System.Windows.Controls;

namespace ArosLeader.ViewModel
{
    public class TabView
    {
        private readonly object _viewModel;
        private TabControl _parent;

        public TabView(object viewModel)
        {
            _viewModel = viewModel;
        }

        public void AttachParent(TabControl parent)
        {
            _parent = parent;
        }

        public void Open()
        {
            var tab = new TabItem { Content = _viewModel };
            _parent.Items.Add(tab);
            _parent.SelectedItem = tab;
        }
    }
}
