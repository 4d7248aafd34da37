/*
 * WPF command that calls Edit on an EditOne built with a null form and a null item, ignoring its
 * parameter; CanExecute is always true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Codificator13.ViewModel.Commands.Logic;

namespace Codificator13.ViewModel.Commands
{
    public class EditCodificatorItem : ICommand
    {
        public void Execute(object parameter)
        { new EditOne(null, (IVM_SimpleItem)null).Edit(); }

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
