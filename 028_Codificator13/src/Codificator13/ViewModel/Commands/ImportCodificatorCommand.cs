/*
 * WPF command that runs Import on a new ImportCodificator each time it executes and ignores its
 * parameter. CanExecute is always true, and CanExecuteChanged handlers go to
 * CommandManager.RequerySuggested, so WPF re-queries the command on input and focus changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Codificator13.ViewModel;
using Codificator13.ViewModel.Commands.Logic;
using LanlaVioCaltabexZero.Exchange;
using Microsoft.Win32;

namespace Codificator13.ViewModel.Commands
{
    public class ImportCodificatorCommand : ICommand
    {
        public void Execute(object parameter)
        { new ImportCodificator().Import(); }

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
