/*
 * The tab of one open composite estimate: it opens (activates) as a tab of the tab control it is
 * attached to, headed by the estimate's code, and keeps the estimate's state (unsaved changes).
 */
using System.Windows.Controls;
using ArosLeader.Models.ControlActions.DataGridLocal.Commands;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.Core.CompositeEstimate;
using ArosLeader.ViewModel.LeaderViewModel.Interfaces.ViewModelInterfaces.Tab;
using CaltabexCommonWpf.BaseViewModel;

namespace ArosLeader.ViewModel.Tabs
{
    public class EditElements : SimpleVM
    {
        private TabControl _parent;

        public EditElements(CompositeEstimateBuilder estimate)
        {
            Estimate = estimate;
        }

        public CompositeEstimateBuilder Estimate { get; private set; }

        public ViewModelState ViewModelState { get; } = new ViewModelState();

        public void AttachParent(TabControl parent)
        {
            _parent = parent;
            VmControlsOperations.AddMainTabs(parent);
        }

        /// <summary>
        /// Shows the tab, selected.
        /// </summary>
        public EditElements Activate(VmSimpleTabEditElements.InterfaceEnum activateInterface)
        {
            var tab = new TabItem { Header = Estimate.Code, Content = this };
            _parent.Items.Add(tab);
            _parent.SelectedItem = tab;
            return this;
        }

        /// <summary>
        /// Has the view read every property again.
        /// </summary>
        public void UpdateAllButtons()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
