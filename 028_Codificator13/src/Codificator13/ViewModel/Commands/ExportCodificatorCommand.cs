/*
 * WPF command that runs Export on a new ExportCodificator each time it executes, ignoring its
 * parameter. It is always executable, and it forwards CanExecuteChanged subscriptions to
 * CommandManager.RequerySuggested.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Codificator13.ViewModel.Commands.Logic;
using LanlaVioCaltabexZero.Exchange;

namespace Codificator13.ViewModel.Commands
{
    public class ExportCodificatorCommand : ICommand
    {
        public void Execute(object _parameter) { new ExportCodificator().Export(); }

        public bool CanExecute(object parameter)
        { return true; }

        [SuppressMessage("ReSharper", "RedundantDelegateCreation")]
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
