// Stands in for the missing CaltabexCommonWpf library: the command of a toolbar button or menu
// item. It runs its execute delegate (or CommandAction), keeping the parameter it was run with, and
// asks its can-execute delegate and IsEnabled; the other members describe the button. A bound button
// asks CanExecute again after each input (CanExecuteChanged is joined to WPF's
// CommandManager.RequerySuggested) and when RaiseCanExecuteChanged is called.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using CaltabexCommonWpf.BaseViewModel;

namespace CaltabexCommonWpf.Commands
{
    public class AbstractCommand : Base, ICommand
    {
        readonly Action<object> _execute;
        readonly Func<object, bool> _canExecute;
        bool? _isChecked;
        bool _isEnabled = true;

        public AbstractCommand()
        {
        }

        /// <summary>The name only labels the command where it is made.</summary>
        public AbstractCommand(string name, Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>The routed command (a key-gesture carrier) is not used here.</summary>
        public AbstractCommand(ICommand command, Func<object, bool> canExecute, Action<object> execute)
            : this((string)null, execute, canExecute)
        {
        }

        public string Text { get; set; }

        public string ToolTip { get; set; }

        public ButtonType ButonType { get; set; }

        public string ButtonGroupName { get; set; }

        public string ImageSource { get; set; }

        public int GlobalImageId { get; set; }

        public Action CommandAction { get; set; }

        public bool ShowInToolBar { get; set; } = true;

        public bool? IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value, nameof(IsChecked));
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (SetProperty(ref _isEnabled, value, nameof(IsEnabled))) RaiseCanExecuteChanged();
            }
        }

        EventHandler _canExecuteChanged;

        public event EventHandler CanExecuteChanged
        {
            add { _canExecuteChanged += value; CommandManager.RequerySuggested += value; }
            remove { _canExecuteChanged -= value; CommandManager.RequerySuggested -= value; }
        }

        public virtual bool CanExecute(object parameter) => IsEnabled && (_canExecute == null || _canExecute(parameter));

        /// <summary>The caption of the command as a menu item.</summary>
        public string Caption { get; set; }

        /// <summary>The items of the command's drop-down menu.</summary>
        public List<VmMenuItem> VmMenuItems { get; } = new List<VmMenuItem>();

        /// <summary>The parameter the command was last run with.</summary>
        public object CommandParameter { get; set; }

        public virtual void Execute(object parameter)
        {
            CommandParameter = parameter;
            if (_execute != null) _execute(parameter);
            else CommandAction?.Invoke();
        }

        public void RaiseCanExecuteChanged() => _canExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
