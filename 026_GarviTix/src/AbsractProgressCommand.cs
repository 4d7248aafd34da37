/*
 * Base classes for WPF commands that run their work on a background task while a modal WaitDialog
 * is shown. Execute queues OnExecutePrivate on the thread pool. That method goes back to the UI
 * thread to build the dialog, starts the real work as a second task, and blocks in the modal
 * window until that task closes it. Afterwards CanExecuteChanged is raised on the caller's
 * context. Subclasses supply OnExecute and get the dialog for reporting; the derived classes adapt
 * it to a typed parameter, to no parameter, or to a weakly held context.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using CaltabexCommonWpf.Commands;
using ArosCommon;
using Logger;

namespace GarviTix
{
    public abstract class AbstractAsyncCommand : AbstractCommand
    {
        /// <summary>
        /// True from Execute until the modal dialog has closed, because
        /// Dispatcher.Invoke blocks while the shown dialog runs; Execute ignores calls while it is
        /// set.
        /// </summary>
        public bool IsExecuting { get; private set; }

        protected abstract void OnExecute(Object parameter, IWaitDialog waitDialog);

        public sealed override void Execute(object parameter)
        {
            if (!IsExecuting)
            {
                // Set here on the calling thread, so a second click before the task starts is
                // ignored.
                IsExecuting = true;
                // Must be called on a thread with a synchronization context, normally the UI
                // thread. FromCurrentSynchronizationContext captures that context so the
                // continuation raises CanExecuteChanged there after the dialog closes.
                Task.Factory.StartNew(OnExecutePrivate, parameter).ContinueWith(RaiseCanExecuteChangedAsContinuationAction, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        // ReSharper disable once UnusedMember.Local
        void RaiseCanExecuteChangedAsContinuationAction(Task obj)
        {
            this.RaiseCanExecuteChanged();
        }

        public override bool CanExecute(Object parameter)
        {
            return true;
        }

        void OnExecutePrivate(object obj)
        {
            try
            {
                IsExecuting = true;

                // the dialog is a window, so it is created and shown on the UI thread
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    // Built inside the Invoke so the dialog's BackgroundTask continuations capture
                    // the UI context. No CancellationTokenSource is set on this path, so the
                    // dialog's CancelToken stays CancellationToken.None and a cancel shows only in
                    // dialog state such as IsUserCanceled.
                    var waitDialog = new WaitDialog(IsCancelSupported);
                    // The task is assigned before Start because Start does not return until the
                    // window closes. A task that finishes early posts its close to the dispatcher,
                    // and that close runs only once ShowDialog pumps messages and the window
                    // exists.
                    waitDialog.BackgroundTask = Task.Factory.StartNew(() => OnExecute(obj, waitDialog));
                    waitDialog.Start();
                }));
            }
            finally
            {
                IsExecuting = false;
            }
        }

        /// <summary>
        /// Passed to WaitDialog, where it decides whether cancel starts enabled and whether
        /// IsUserCanceled can ever become true; here it defaults to true.
        /// </summary>
        protected virtual bool IsCancelSupported => true;
    }

    public abstract class AbstractAsyncCommandWithParametr<T> : AbstractAsyncCommand
    {
        protected abstract void OnExecuteWithParametr(T parameter, IWaitDialog waitDialog);
        protected abstract bool OnCanExecuteWithParametr(T parameter);

        public sealed override bool CanExecute(Object parameter)
        {
            // A null parameter (WPF's before CommandParameter is bound) is taken as default(T)
            // where CanUseNull allows it.
            if (parameter == null && !CanUseNull)
            {
                return false;
            }
            return OnCanExecuteWithParametr(parameter == null ? default(T) : (T)parameter);
        }

        protected virtual bool CanUseNull => true;

        protected sealed override void OnExecute(Object parameter, IWaitDialog waitDialog)
        {
            
            // The cast throws when the command parameter is not a T; null is taken as default(T).
            OnExecuteWithParametr(parameter == null ? default(T) : (T)parameter, waitDialog);
        }
    }

    public abstract class AbstractAsyncCommandWithOutParametr : AbstractAsyncCommand
    {
        protected abstract void OnExecuteWithOutParametr(IWaitDialog waitDialog);
        protected abstract bool CanExecuteWithOutParametr();

        public sealed override bool CanExecute(Object parameter)
        {
            return CanExecuteWithOutParametr();
        }

        protected sealed override void OnExecute(Object parameter, IWaitDialog waitDialog)
        {
            OnExecuteWithOutParametr(waitDialog);
        }
    }

    /// <summary>
    /// Holds its Context through a WeakReference, so the command does not keep that object alive;
    /// the work runs only while the context is still reachable and Dispose has not been called.
    /// </summary>
    public abstract class AbstractAsyncCommandWithOutParametrWithWeakContext<T> : AbstractAsyncCommand, IDisposable
    {
        protected abstract void OnExecuteWithOutParametr(IWaitDialog waitDialog);
        protected abstract bool CanExecuteWithOutParametr();

        public sealed override bool CanExecute(Object parameter)
        {
            return CanExecuteWithOutParametr();
        }

        protected sealed override void OnExecute(Object parameter, IWaitDialog waitDialog)
        {
            // Skips the work when Context was never set, was collected, or was cleared by Dispose;
            // the dialog still opens and closes as the empty task completes.
            if (Wrapper != null && Wrapper.IsAlive)
            {
                OnExecuteWithOutParametr(waitDialog);
            }
        }

        WeakReference Wrapper { get; set; }

        public T Context
        {
            get
            {
                // Returns default(T) before Context is first set; after collection or Dispose the
                // target is null.
                return Wrapper == null ? default(T) : (T)Wrapper.Target;
            }
            protected set
            {
                Wrapper = new WeakReference(value);
            }
        }

        public void Dispose()
        {
            // Clearing Target instead of the reference makes IsAlive false, so OnExecute skips
            // every later run.
            if (Wrapper != null)
            {
                Wrapper.Target = null;
            }
        }
    }
}
