/*
 * WPF command that goes up from the item given to its group; CanExecute is always true. Each
 * CanExecuteChanged handler is wrapped in a new EventHandler before it is added to or removed from
 * CommandManager.RequerySuggested.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Codificator13.ViewModel.Commands.Logic;

namespace Codificator13.ViewModel.Commands
{
    public class UpCommand : ICommand
    {
        /// <summary>
        /// Selects the group above the item given.
        /// </summary>
        public void Execute(object parameter)
        {
            IVM_SimpleItem item = parameter as IVM_SimpleItem;
            if (item?.Parent != null)
                Services.HierarchyHelper.SetSelectedItem(item.Parent);
        }


        public bool CanExecute(object parameter)
        { return true; }

        [SuppressMessage("ReSharper", "RedundantDelegateCreation")]
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += new EventHandler(value); }
            remove { CommandManager.RequerySuggested -= new EventHandler(value); }
        }
    }
}
