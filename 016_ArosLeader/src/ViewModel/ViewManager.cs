/*
 * Gives a view model the tab view that shows it.
 */
namespace ArosLeader.ViewModel
{
    public class ViewManager
    {
        public static ViewManager Instance { get; } = new ViewManager();

        public TabView GetView(object viewModel)
        {
            return new TabView(viewModel);
        }
    }
}
