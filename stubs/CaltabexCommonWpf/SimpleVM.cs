// Stands in for the missing CaltabexCommonWpf library: the plain view-model base; its notifying
// members come from Base.
namespace CaltabexCommonWpf.BaseViewModel
{
    public class SimpleVM : Base
    {
        public SimpleVM()
        {
            NotificationManager = new NotificationManager(OnPropertyChanged);
        }

        /// <summary>Raises this view model's PropertyChanged: NotificationManager.OnPropertyChanged("").</summary>
        protected NotificationManager NotificationManager { get; }

        /// <summary>Whether the view model's dialog has been answered.</summary>
        public bool DialogReturned { get; set; }
    }
}
