/*
 * WPF command that edits the item given as its parameter through an EditOne with the item's form;
 * CanExecute is always true.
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
        { new EditOne(((IVM_SimpleItem)parameter)?.Owner, (IVM_SimpleItem)parameter).Edit(); }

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
