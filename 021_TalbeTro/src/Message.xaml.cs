/*
 * Code-behind of the borderless message window. The window is dragged by its border, Escape
 * cancels through the view model's FireCancel, and after the first render the window is placed at
 * the mouse pointer. Positioning waits for OnContentRendered because SizeToContent has settled
 * Width only by then.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ArosCommon;

namespace TalbeTro
{
    public partial class Message
    {
        public Message()
        {
            InitializeComponent();
        }

        private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Message_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is routed to FireCancel; a null DataContext is ignored. The key is handled
            // here, so a cancel button does not take it as a press too.
            if (e.Key == Key.Escape)
            {
                ((VmParrotMessage) DataContext)?.FireCancel();
                e.Handled = true;
            }
        }

        protected override void OnContentRendered(EventArgs e)
        {
            // sizeToContent is being worked out here
            // so we can modify the size, position of the message

            var workingArea = SystemParameters.WorkArea;
            base.OnContentRendered(e);

            MoveBottomRightEdgeOfWindowToMousePosition();

            // prevents the window to go off screen
            if ((Left + Width) > SystemParameters.FullPrimaryScreenWidth)
                Left = workingArea.Right - Width;
            if (Top < 0)
                Top = 0;
        }

        private void MoveBottomRightEdgeOfWindowToMousePosition()
        {
            var mp = GetMousePosition();
            //set coordinates, left corner to left of mouse
            Left = mp.X - Width;
            // top corner to mouse
            Top = mp.Y;
        }

        public System.Windows.Point GetMousePosition()
        {
            // Converts the window-relative mouse position into screen coordinates.
            var point = PointToScreen(Mouse.GetPosition(this));
            var source = PresentationSource.FromVisual(this);
            return source?.CompositionTarget != null
                ? source.CompositionTarget.TransformFromDevice.Transform(point)
                : point;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        private void Button_Loaded(object sender, RoutedEventArgs e)
        {
            if (e.Source is Button button)
                SetFocus(button);
        }

        private void SetFocus(Button button)
        {
            // The default button takes the keyboard focus.
            if (button.IsDefault)
                button.Focus();
        }
    }
}
