/*
 * Sizes a window to the primary screen from the dialog's delay and size settings, shows it on a
 * show-timer tick, and closes it when a polling tick finds ShouldClose set or Escape is pressed.
 * Every close ends in OnClosed, which reports through DialogClosed; the dialog is taken from the
 * DataContext as soon as it is set.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ArosCommon;

namespace GarviTix
{
    public partial class WaitWindow : Window
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IWaitDialog _dialog;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DispatcherTimer _checkTimer;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DispatcherTimer _showTimer;

        public WaitWindow()
        {
            InitializeComponent();
            // The dialog is the view model that WaitDialog.Start sets as DataContext.
            DataContextChanged += (sender, e) => Dialog = e.NewValue as IWaitDialog;
        }

        /// <summary>Set by WaitDialog while it closes the window itself once the work has ended.</summary>
        public bool CloseCurrentScreen { get; set; }

        private void ShowTimerOnTick(object sender, EventArgs eventArgs)
        {
            // Stopping the show timer first keeps a repeating tick from calling Show again.
            if (ShowTimer != null)
            {
                this.ShowTimer.Stop();
            }
            Show();
        }

        private void WaitWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Width = SystemParameters.FullPrimaryScreenWidth;
            // With no delay, 97 comes off the screen height; the second term adds a quarter of
            // (CaptionHeight − 22) per Size unit, so a caption height of 22 adds nothing.
            Height = (SystemParameters.FullPrimaryScreenHeight - (_dialog.DelayShow <= 0.0 ? 97.0 : 0.0)) + (SystemParameters.CaptionHeight - 22.0) / 4d * _dialog.Size;
            CheckTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(200), DispatcherPriority.Normal, TimerOnTick, Dispatcher);
            if (_dialog.DelayShow > 0.0)
            {
                // Hidden until the show timer ticks, so short work never flashes the window.
                Visibility = Visibility.Hidden;
                ShowTimer = new DispatcherTimer(TimeSpan.FromSeconds(_dialog.DelayShow), DispatcherPriority.Normal, ShowTimerOnTick, Dispatcher);
            }
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            if (Dialog.DoTiming)
            {
                Dialog.Update();
            }
            if (Dialog.ShouldClose)
            {
                Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForceVisible() => Visibility = Visibility.Visible;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Runs after Escape and after ShouldClose alike, so the dialog learns of every close.
            CheckTimer?.Stop();
            ShowTimer?.Stop();
            Dialog.DialogClosed();
            base.OnClosed(e);
        }

        private IWaitDialog Dialog
        {
            get => _dialog;
            set => _dialog = value;
        }

        private DispatcherTimer CheckTimer
        {
            get => _checkTimer;
            set => _checkTimer = value;
        }

		private DispatcherTimer ShowTimer
		{
			get => _showTimer;
			set => _showTimer = value;
		}
    }
}
