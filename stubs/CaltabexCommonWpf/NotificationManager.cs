// Stands in for the missing CaltabexCommonWpf library: the property-change notifier a SimpleVM
// hands out; OnPropertyChanged raises the view model's PropertyChanged, NotifySetAllProperties raises
// it for every property at once.
using System;

namespace CaltabexCommonWpf.BaseViewModel
{
    public class NotificationManager
    {
        private readonly Action<string> _raise;

        public NotificationManager(Action<string> raise)
        {
            _raise = raise;
        }

        public void OnPropertyChanged(string propertyName) => _raise(propertyName);

        public void NotifySetAllProperties() => _raise(string.Empty);
    }
}
