/*
 * Sizes a window to the primary screen from the dialog's delay and size settings, shows it on a
 * show-timer tick, and closes it when a polling tick finds ShouldClose set or Escape is pressed.
 * Every close ends in OnClosed, which reports through DialogClosed, so the dialog field must be
 * set before Loaded or Close runs.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using CaltabexCommon;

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
        }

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
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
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
