/*
 * Shows a pop-up notification bound to a VmAutoHideMessage and collapses it after a countdown.
 * Setting Message or clicking the toggle button calls Start, which picks a duration, calls
 * ShowMessage and starts a 50 ms DispatcherTimer. Each tick subtracts 50 from _time until it
 * reaches zero. Hovering pauses the countdown, and leaving resumes it with a fixed one-second
 * remainder.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ArosCommon;
using TalbeTro;

namespace TalbeTro
{
    /// <summary>
    /// Логика взаимодействия для AutoHideMessageControl.xaml
    /// </summary>
    public partial class AutoHideMessageControl
    {
        /// <summary>
        /// Remaining display time in milliseconds; each timer tick takes 50 off it.
        /// </summary>
        private int _time;
        private readonly DispatcherTimer _timer;
        public ICommand CloseCommand { get; private set; }
        


        public AutoHideMessageControl()
        {
            InitializeComponent();
            // The XAML binds to Message.Message, so the control itself must be its own data
            // context for that path to resolve.
            DataContext = this;

            _timer = new DispatcherTimer(DispatcherPriority.Background);
            _timer.Tick += TimerOnTick;
            _timer.Interval = new TimeSpan(0, 0, 0, 0, 50);

            MouseLeave += OnMouseLeave;
            MouseEnter += OnMouseEnter;
        }



        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(nameof(Message), typeof(VmAutoHideMessage), typeof(AutoHideMessageControl),
                new UIPropertyMetadata(null, MessageChangedCallback));

        private void ToggleButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            Start();
        }

        private static void MessageChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var control = dependencyObject as AutoHideMessageControl;
            // Any new value, including null, restarts the countdown.
            control?.Start();
        }

        public VmAutoHideMessage Message
        {
            get { return (VmAutoHideMessage) GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public Brush GreenBrush { get; set; }
        public Brush YellowBrush { get; set; }
        public Brush RedBrush { get; set; }

        private void Start()
        {
            // Type is an enum, so Message?.Type is null only when Message is null. Information
            // gets 2000 ms (40 ticks of 50 ms). Every other type, and a null message, gets 6000 ms
            // (120 ticks).
            _time = Message?.Type == null
                ? 6000
                : MessageType.Information == Message.Type
                    ? 2000
                    : 6000;
            ShowMessage();
            _timer.Start();
        }

        /// <summary>
        /// Shows the control again, with the toggle button released, for a new countdown.
        /// </summary>
        private void ShowMessage()
        {
            Visibility = Visibility.Visible;
            ToggleButton.IsChecked = false;
        }

        private void Stop()
        {
            _timer.Stop();
        }

        private void OnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            // If the pointer is still over the control, the timer stays stopped. Otherwise it
            // resumes with 1000 ms (20 ticks), replacing whatever time was left before.
            if (IsMouseOver) return;
            Stop();
            _time = 1000;
            _timer.Start();
        }

        private void OnMouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            Stop();
        }

        private void TimerOnTick(object sender, EventArgs eventArgs)
        {
            _time -= 50;
            if (_time > 0) return;
            Stop();
            // On expiry the control collapses and the toggle button is left checked.
            Visibility = Visibility.Collapsed;
            if (!ToggleButton.IsChecked.GetValueOrDefault()) ToggleButton.IsChecked = true;
        }

        private void TextBlock_OnTargetUpdated(object sender, DataTransferEventArgs e)
        {
            // Keeps the latest lines of a long message in view each time the bound text changes.
            ScrollViewer.ScrollToBottom();
        }
    }
}
