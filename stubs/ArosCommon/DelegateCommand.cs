// Stands in for the missing ArosCommon library: a command that runs an action and asks an optional
// can-execute function. Its CanExecuteChanged is WPF's CommandManager.RequerySuggested, so a bound
// button asks CanExecute again after each input, as 028's own commands do.
using System;
using System.Windows.Input;

namespace ArosCommon.Commands
{
    public class DelegateCommand : ICommand
    {
        readonly Action _execute;
        readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute();

        public void Execute(object parameter) => _execute();
    }
}
