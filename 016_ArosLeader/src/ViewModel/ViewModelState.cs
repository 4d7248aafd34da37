/*
 * A screen's own state: whether it holds unsaved changes, and the mark action its marks were last
 * reset for.
 */
namespace ArosLeader.ViewModel
{
    public class ViewModelState
    {
        private CommandAction? _markersAction;

        public bool Changed { get; set; }

        public void ResetViewModelMarkersState(CommandAction action)
        {
            _markersAction = action;
        }
    }
}
