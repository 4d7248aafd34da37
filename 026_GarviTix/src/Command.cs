/*
 * Delegate-based async commands: the constructors take the work, and optionally a can-execute
 * check, as delegates, and AbstractAsyncCommand runs the work under a WaitDialog on a background
 * task. One variant takes no command parameter and lets the caller choose cancel support; the
 * other casts the command parameter to T.
 */
using System;
using ArosCommon;
using CaltabexCommonWpf.Commands;

namespace GarviTix
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class DelegateAsyncCommandWithOutParametr : AbstractAsyncCommand
    {
        readonly Action<IWaitDialog> _execute;
        readonly Func<bool> _canExecute;
        readonly bool _supportedCancel;

        public DelegateAsyncCommandWithOutParametr(Action<IWaitDialog> execute, Func<bool> canExecute = null, bool isCancelSupported = false)
        {
            _execute = execute;
            // A null canExecute falls back to the static CanExecute, so the command is then always
            // enabled.
            _canExecute = canExecute ?? CanExecute;
            _supportedCancel = isCancelSupported;
        }

        /// <summary>
        /// Defaults to false through the constructor, replacing the base default of true, so these
        /// dialogs open with cancel disabled unless it is asked for.
        /// </summary>
        protected override bool IsCancelSupported => _supportedCancel;

        #region ICommand Members

        static bool CanExecute()
        {
            return true;
        }

        public override bool CanExecute(object parameter)
        {
            return _canExecute();
        }

        protected override void OnExecute(Object parameter, IWaitDialog waitDialog)
        {
            _execute(waitDialog);
        }

        #endregion
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class DelegateAsyncCommandWithParametr<T> : AbstractAsyncCommand
    {
        readonly Action<T, IWaitDialog> _execute;
        readonly Predicate<T> _canExecute;

        public DelegateAsyncCommandWithParametr(Action<T, IWaitDialog> execute, Predicate<T> canExecute = null)
        {
            if (execute == null)
            {
                // Rejects a null delegate at construction; otherwise it would fail only later on
                // the background task, where the fault is just logged.
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            // The method group resolves to the static CanExecute(T), which accepts every value.
            _canExecute = canExecute ?? CanExecute;
        }

        static bool CanExecute(T obj)
        {
            return true;
        }

        public override bool CanExecute(object parameter)
        {
            // A parameter that is not a T (also null for a value type T, as WPF passes before
            // CommandParameter is bound) disables the command instead of throwing.
            return (parameter is T || parameter == null && default(T) == null) && _canExecute((T)parameter);
        }

        protected override void OnExecute(Object parameter, IWaitDialog waitDialog)
        {
            if (CanExecute(parameter))
            {
                _execute((T)parameter, waitDialog);
            }
        }
    }
}
