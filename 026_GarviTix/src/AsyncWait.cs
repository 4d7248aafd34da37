/*
 * Static helpers that run a delegate on a thread-pool task while a modal WaitDialog is shown, and
 * pass that dialog to the delegate as its last argument. Each overload builds the dialog, assigns
 * the started task as its BackgroundTask, then calls Start. Start blocks in ShowDialog until the
 * task's continuation closes the window, so the call returns only after the work has finished. The
 * helpers must be called on the UI thread, because the dialog is a window and its continuations
 * capture the current synchronization context. A fault in the delegate is logged by the dialog,
 * not rethrown to the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ArosCommon;
using ArosCommon.Progress;

namespace GarviTix
{
    public static class AsyncWait
    {
        public static void Exucute(Action<IWaitDialog> action)
        {
            var waitDialog = new WaitDialog();
            // The dialog travels as the task's state object and is cast back inside the lambda, so
            // the lambda captures only action.
            waitDialog.BackgroundTask = Task.Factory.StartNew(o => action((IWaitDialog)o), waitDialog);
            waitDialog.Start();
        }

        public static void ExucuteCancelable(Action<IWaitDialog> action)
        {
            // Cancel starts enabled here. This token source is the one that CancelCommand cancels
            // and CancelToken exposes, so the action can watch that token to stop early.
            var waitDialog = new WaitDialog(true);
            waitDialog.CancellationTokenForTask = new CancellationTokenSource();
            waitDialog.BackgroundTask = Task.Factory.StartNew(o => action((IWaitDialog)o), waitDialog);
            waitDialog.Start();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T>(Action<T, IWaitDialog> action, T value)
        {
            var waitDialog = new WaitDialog();
            // The dialog is cast to IWaitDialog so the tuple's last type argument is IWaitDialog;
            // inferred as WaitDialog, the tuple would not match the cast in ActionInternal, which
            // would throw InvalidCastException.
            waitDialog.BackgroundTask = Task.Factory.StartNew(ActionInternal<T>, Tuple.Create(action, value, (IWaitDialog)waitDialog));
            waitDialog.Start();
        }

        static void ActionInternal<T>(object obj)
        {
            // The layout must match what the matching Exucute overload packs: the delegate first,
            // then the values in order, then the dialog last.
            var args = (Tuple<Action<T, IWaitDialog>, T, IWaitDialog>)obj;
            args.Item1(args.Item2, args.Item3);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T, T2>(Action<T, T2, IWaitDialog> action,
            T value,
            T2 valueT2)
        {
            var waitDialog = new WaitDialog();
            waitDialog.BackgroundTask = Task.Factory.StartNew(ActionInternal<T, T2>, Tuple.Create(action, value, valueT2, (IWaitDialog)waitDialog));
            waitDialog.Start();
        }

        static void ActionInternal<T, T2>(object obj)
        {
            var args = (Tuple<Action<T, T2, IWaitDialog>, T, T2, IWaitDialog>)obj;
            // Item2 and Item3 are the two values and Item4 is the dialog, as packed by the caller.
            args.Item1(args.Item2, args.Item3, args.Item4);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T, T2, T3>(Action<T, T2, T3, IWaitDialog> action,
            T value,
            T2 valueT2,
            T3 valueT3)
        {
            var waitDialog = new WaitDialog();
            waitDialog.BackgroundTask = Task.Factory.StartNew(ActionInternal<T, T2, T3>, Tuple.Create(action, value, valueT2, valueT3, (IWaitDialog)waitDialog));
            waitDialog.Start();
        }

        static void ActionInternal<T, T2, T3>(object obj)
        {
            var args = (Tuple<Action<T, T2, T3, IWaitDialog>, T, T2, T3, IWaitDialog>)obj;
            // Item2 to Item4 are the three values and Item5 the dialog.
            args.Item1(args.Item2, args.Item3, args.Item4, args.Item5);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T, T2, T3, T4>(Action<T, T2, T3, T4, IWaitDialog> action,
            T value,
            T2 valueT2,
            T3 valueT3,
            T4 valueT4)
        {
            var waitDialog = new WaitDialog();
            waitDialog.BackgroundTask = Task.Factory.StartNew(ActionInternal<T, T2, T3, T4>, Tuple.Create(action, value, valueT2, valueT3, valueT4, (IWaitDialog)waitDialog));
            waitDialog.Start();
        }

        static void ActionInternal<T, T2, T3, T4>(object obj)
        {
            var args = (Tuple<Action<T, T2, T3, T4, IWaitDialog>, T, T2, T3, T4, IWaitDialog>)obj;
            // Item2 to Item5 are the four values and Item6 the dialog.
            args.Item1(args.Item2, args.Item3, args.Item4, args.Item5, args.Item6);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T, T2, T3, T4, T5>(Action<T, T2, T3, T4, T5, IWaitDialog> action,
            T value,
            T2 valueT2,
            T3 valueT3,
            T4 valueT4,
            T5 valueT5)
        {
            var waitDialog = new WaitDialog();
            // From five values on, a closure captures the parameters instead of a tuple. The
            // values are fixed at the call, but reference-type values stay shared with the caller
            // while the work runs.
            Action call = () => action(value, valueT2, valueT3, valueT4, valueT5, (IWaitDialog)waitDialog);
            waitDialog.BackgroundTask = Task.Factory.StartNew(call);
            waitDialog.Start();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T, T2, T3, T4, T5, T6>(Action<T, T2, T3, T4, T5, T6, IWaitDialog> action,
            T value,
            T2 valueT2,
            T3 valueT3,
            T4 valueT4,
            T5 valueT5,
            T6 valueT6)
        {
            var waitDialog = new WaitDialog();
            // Same closure approach with six values; the dialog is always passed last.
            Action call = () => action(value, valueT2, valueT3, valueT4, valueT5, valueT6, (IWaitDialog)waitDialog);
            waitDialog.BackgroundTask = Task.Factory.StartNew(call);
            waitDialog.Start();
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
        public static void Exucute<T, T2, T3, T4, T5, T6, T7>(Action<T, T2, T3, T4, T5, T6, T7, IWaitDialog> action,
            T value,
            T2 valueT2,
            T3 valueT3,
            T4 valueT4,
            T5 valueT5,
            T6 valueT6,
            T7 valueT7)
        {
            var waitDialog = new WaitDialog();
            // Same closure approach with seven values, the largest count offered.
            Action call = () => action(value, valueT2, valueT3, valueT4, valueT5, valueT6, valueT7, (IWaitDialog)waitDialog);
            waitDialog.BackgroundTask = Task.Factory.StartNew(call);
            waitDialog.Start();
        }
    }
}
