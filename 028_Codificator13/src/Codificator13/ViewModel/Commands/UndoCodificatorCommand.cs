/*
 * WPF command that undoes the last classifier change through the active main window. The
 * constructor stores the given root, and CanExecute is always true.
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
        /// The cast throws InvalidCastException when the active form is another window type, and a
        /// null active form leads to NullReferenceException on the call.
        /// </summary>
        public void Execute(object parameter) { ((MainWindow)FormsCommonData.ActiveForm).UndoCodificatorItem();  }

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
