/*
 * WPF command that undoes the last classifier change through the form that owns the given root.
 * CanExecute is always true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using ArosCommon;
using Codificator13.Annotations;
using Codificator13.ViewModel.Commands.Logic;

namespace Codificator13.ViewModel.Commands
{
    public class UndoCodificatorCommand : ICommand
    {
        private readonly IVM_Root root;

        public UndoCodificatorCommand([NotNull] IVM_Root _root) { root = _root; }


        /// <summary>
        /// Undoes through the form that owns the root.
        /// </summary>
        public void Execute(object parameter) { ((IVmCodificatorReference)root.Owner).Undo();  }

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
