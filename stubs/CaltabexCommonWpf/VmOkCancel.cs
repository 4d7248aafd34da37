// Stands in for the missing CaltabexCommonWpf library: the view model of an OK/Cancel dialog. The
// OK command asks CanExecuteOkCommand, runs ExecuteOkCommand and, when that succeeds, sets
// DialogResult to true; CloseOnOk has a window close once that happens.
using System.Windows;
using System.Windows.Input;
using CaltabexCommonWpf.Commands;

namespace CaltabexCommonWpf.BaseViewModel
{
    public class VmOkCancel : Base
    {
        string _comment;
        bool? _dialogResult;

        public VmOkCancel()
        {
            OkCommand = new RelayCommand(o => { if (ExecuteOkCommand()) DialogResult = true; }, o => CanExecuteOkCommand());
        }

        public ICommand OkCommand { get; }

        public bool? DialogResult
        {
            get => _dialogResult;
            private set => SetProperty(ref _dialogResult, value, nameof(DialogResult));
        }

        public string Title { get; set; }

        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value, nameof(Comment));
        }

        /// <summary>Closes the window with a true DialogResult once the OK of its view model succeeds.</summary>
        public static void CloseOnOk(Window window)
        {
            window.DataContextChanged += (sender, e) =>
            {
                var vm = e.NewValue as VmOkCancel;
                if (vm != null)
                    vm.PropertyChanged += (o, args) =>
                    {
                        if (args.PropertyName == nameof(DialogResult) && vm.DialogResult == true)
                            window.DialogResult = true;
                    };
            };
        }

        protected virtual bool CanExecuteOkCommand() => true;

        protected virtual bool ExecuteOkCommand() => true;
    }
}
