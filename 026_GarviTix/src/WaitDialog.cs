/*
 * View model for the modal progress window: an instance is bound as the DataContext of a
 * WaitWindow and gives it the message, elapsed time, completion, progress and cancel state.
 * Callers first assign BackgroundTask, which attaches continuations on the UI synchronization
 * context. They then call Start, which starts the stopwatch and blocks in ShowDialog. When the
 * task ends in any state, the continuation refreshes the completion bindings and closes the
 * window, and that releases Start. While the window is open, the worker reports through Message,
 * Update, Assign and the cancel members.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using ArosCommon;
using ArosCommon.Progress;
using ArosCommon.Commands;
using CaltabexCommonWpf.BaseViewModel;
using Logger;

namespace GarviTix
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class WaitDialog : SimpleVM, IWaitDialog
    {
        string _message;
        bool _visible;
        Task _backgroundTask;
        IProgressNotyfy _progress;
        WaitWindow _wnd;
        bool _isCancelEnabled;
        bool _isIndeterminate;
        double _progressValue;

        public WaitDialog(bool isCancelSupported = false)
        {
            // Cancel starts enabled exactly when it is supported.
            IsCancelSupported = isCancelSupported;
            _isCancelEnabled = isCancelSupported;
            CancelCommand = new DelegateCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        public void Start()
        {
            // The stopwatch starts here, not at construction, so TotalSeconds counts from the
            // moment the window is shown and reads 0 before Start.
            ExecuteTime = Stopwatch.StartNew();
            _wnd = new WaitWindow { DataContext = this };
            if (Application.Current != null)
            {
                // Owned by the active application window; when no window is active the owner is
                // null.
                _wnd.Owner = Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
            }
            // Set true only in ContinuationAction, just before Close.
            _wnd.CloseCurrentScreen = false;
            // Blocks the calling UI thread in a nested message loop until ContinuationAction
            // closes the window.
            _wnd.ShowDialog();
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged(() => Message);
                }
            }
        }

        string GetMessage
        {
            get
            {
                // A null Message shows as an empty string in FullText.
                return this.Message ?? string.Empty;
            }
        }

        public string FullText
        {
            get
            {
                return GetMessage + (IsCompleted ? " completed" : " not completed");
            }
        }

        public string TimeInfo
        {
            get
            {
                if (!IsCompleted)
                {
                    // Minutes and zero-padded seconds: for 125.7 seconds the cast gives 125, then
                    // 125 / 60 = 2 and 125 % 60 = 5, shown as 2:05.
                    return "working: " + string.Format("{0}:{1:00}", (int)TotalSeconds / 60, (int)TotalSeconds % 60);
                }

                return "done in: " + string.Format("{0}:{1:00}", (int)TotalSeconds / 60, (int)TotalSeconds % 60);
            }
        }

        public CancellationTokenSource CancellationTokenForTask { get; set; }

        public Task BackgroundTask
        {
            get
            {
                return _backgroundTask;
            }
            set
            {
                // Assigning the same task again attaches nothing twice, and a null value throws at
                // ContinueWith. The setter must run on the UI thread, because both continuations
                // capture its synchronization context.
                if (_backgroundTask != value)
                {
                    _backgroundTask = value;
                    _backgroundTask.ContinueWith(ContinuationAction, TaskScheduler.FromCurrentSynchronizationContext());
                    _backgroundTask.ContinueWith(OnError, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread whether the task ran to completion, faulted or was canceled; the
        /// notifications refresh the completed text and final time before the window closes.
        /// </summary>
        void ContinuationAction(Task task)
        {
            OnPropertyChanged(() => FullText);
            OnPropertyChanged(() => IsCompleted);
            OnPropertyChanged(() => TimeInfo);
            OnPropertyChanged(() => TotalSeconds);
            if (_wnd != null)
            {
                _wnd.CloseCurrentScreen = true;
                _wnd.Close();
            }
        }

        static void OnError(Task task)
        {
            // Reading Exception marks the fault as observed, so under .NET 4.0 it is not rethrown
            // when the task is finalized; the error is only logged.
            if (task.IsFaulted && task.Exception != null)
            {
                Log.Instance.Error(task.Exception, "Task exception");
            }
        }

        Stopwatch ExecuteTime { get; set; }

        public bool IsCompleted
        {
            get
            {
                // False before BackgroundTask is assigned.
                return _backgroundTask != null && _backgroundTask.IsCompleted;
            }
        }

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    OnPropertyChanged(() => Visible);
                }
            }
        }

        public Visibility CancelButtonVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// The worker calls this to refresh the elapsed-time bindings, since the stopwatch raises
        /// no notifications of its own.
        /// </summary>
        public void Update()
        {
            OnPropertyChanged(() => TotalSeconds);
            OnPropertyChanged(() => FullText);
            OnPropertyChanged(() => TimeInfo);
        }

        /// <summary>While set, WaitWindow's polling timer calls Update.</summary>
        public bool DoTiming { get; set; }

        public void SetMessage(string message)
        {
            Message = message;
        }

        /// <summary>Seconds before WaitWindow shows itself; 0 shows it at once.</summary>
        public double DelayShow { get; set; }

        /// <summary>Size step WaitWindow adds to its height.</summary>
        public double Size { get; set; }

        /// <summary>Polled by WaitWindow, which closes itself once the work has ended.</summary>
        public bool ShouldClose
        {
            get { return IsCompleted; }
        }

        /// <summary>
        /// WaitWindow reports every close here. The window is forgotten so ContinuationAction does
        /// not close it again; a close before the work ends (Escape) counts as the user's cancel.
        /// </summary>
        public void DialogClosed()
        {
            _wnd = null;
            if (!IsCompleted && IsCancelEnabled)
            {
                ExecuteCancelCommand();
            }
        }

        public void ForceVisible()
        {
            // Queued on the UI dispatcher without waiting, so Visible changes after this returns;
            // Application.Current must be non-null.
            Application.Current.Dispatcher.BeginInvoke((Action)(() => Visible = true));
        }

        public bool IsUserCanceled
        {
            get
            {
                // With cancel supported, IsCancelEnabled starts true, so this is false until
                // ExecuteCancelCommand clears it; without support it is always false.
                return IsCancelSupported && !_isCancelEnabled;
            }
        }

        public bool IsCancelEnabled
        {
            get
            {
                return _isCancelEnabled;
            }
            set
            {
                if (_isCancelEnabled != value)
                {
                    _isCancelEnabled = value;
                    OnPropertyChanged(() => IsCancelEnabled);
                    // CancelToken is announced again with the enable flag so that bindings on it
                    // refresh after a cancel.
                    OnPropertyChanged(() => CancelToken);
                }
            }
        }

        public bool IsCancelSupported { get; private set; }

        public CancellationToken CancelToken
        {
            get
            {
                // With no token source this is CancellationToken.None, which never reports
                // cancellation.
                return CancellationTokenForTask == null ? CancellationToken.None : CancellationTokenForTask.Token;
            }
        }

        public double TotalSeconds
        {
            get { return ExecuteTime == null ? 0 : ExecuteTime.Elapsed.TotalSeconds; }
        }

        public void Assign(IProgressNotyfy progress)
        {
            // From now on, each ProgressChanged event refreshes the ProgressValue and FullText
            // bindings.
            progress.ProgressChanged += ProgressOnProgressChanged;
            _progress = progress;
        }

        /// <summary>
        /// Raised on the worker's thread: takes the value and message, and a cancel the user asked
        /// for is thrown back into the worker as TaskCanceledException.
        /// </summary>
        void ProgressOnProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            _progressValue = progressChangedEventArgs.Value;
            GetMessageIfAnyProgress();
            OnPropertyChanged(() => ProgressValue);
            OnPropertyChanged(() => FullText);
            CancelIfAvailable();
        }
        public ICommand CancelCommand { get; private set; }
        void ExecuteCancelCommand()
        {
            // Clearing the enable flag first makes IsUserCanceled true and CanExecuteCancelCommand
            // false; the bar then switches to indeterminate while the worker stops.
            this.IsCancelEnabled = false;
            this.IsIndeterminate = true;
            if (CancellationTokenForTask != null)
            {
                CancellationTokenForTask.Cancel();
            }
        }

        bool CanExecuteCancelCommand()
        {
            return this.IsCancelEnabled;
        }

        public bool IsIndeterminate
        {
            get
            {
                return _isIndeterminate;
            }
            set
            {
                _isIndeterminate = value;
                OnPropertyChanged(() => IsIndeterminate);
            }
        }

        public double ProgressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                _progressValue = value;
            }
        }

        void GetMessageIfAnyProgress()
        {
            if (_progress != null)
            {
                var msg = _progress.GetMessage();
                if (!string.IsNullOrEmpty(msg))
                {
                    Message = msg;
                }
            }
        }

        void CancelIfAvailable()
        {
            if (_progress != null)
            {
                if (IsCancelSupported && IsUserCanceled)
                {
                    throw new TaskCanceledException();
                }
            }
        }
    }
}
