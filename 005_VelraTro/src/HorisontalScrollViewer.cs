/*
 * A ScrollViewer that uses the mouse wheel for horizontal scrolling when no vertical scrollbar is
 * shown. It also publishes two visibility values for left and right arrow buttons. The values are
 * recomputed on every scroll change, and their setters are private, so only OnScrollChanged writes
 * them. Both start Collapsed and stay so until the first scroll change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTro
{
	public class HorisontalScrollViewer : ScrollViewer
	{

		public static readonly DependencyProperty HorisontalLeftButtonVisibilityProperty;
		public static readonly DependencyProperty HorisontalRightButtonVisibilityProperty;
		
		static HorisontalScrollViewer()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(HorisontalScrollViewer), new FrameworkPropertyMetadata(typeof(HorisontalScrollViewer)));

			HorisontalLeftButtonVisibilityProperty = DependencyProperty.Register("HorisontalLeftButtonVisibility", typeof(Visibility),
				typeof(HorisontalScrollViewer), new PropertyMetadata(Visibility.Collapsed));

			HorisontalRightButtonVisibilityProperty = DependencyProperty.Register("HorisontalRightButtonVisibility", typeof(Visibility),
				typeof(HorisontalScrollViewer), new PropertyMetadata(Visibility.Collapsed));
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			if (ComputedVerticalScrollBarVisibility != Visibility.Visible)
			{
				// Delta is positive when the wheel rolls away from the user, so subtracting it
				// moves left. For example, offset 300 with delta 120 gives 180.
				var newOffset = HorizontalOffset - e.Delta;
				ScrollToHorizontalOffset(newOffset);
			}
			else
				base.OnMouseWheel(e);
			// The event is marked handled in both branches, so enclosing elements do not react to
			// the same wheel turn.
			e.Handled = true;
		}

		protected override void OnScrollChanged(ScrollChangedEventArgs e)
		{
			// The comparison uses ActualWidth, the control's full width, against the content
			// extent. With width 400, extent 1000 and offset 600, the left arrow shows, and 600 +
			// 400 is not below 1000, so the right arrow collapses.
			if (ActualWidth < ExtentWidth && HorizontalOffset != 0)
				HorisontalLeftButtonVisibility = Visibility.Visible;
			else
				HorisontalLeftButtonVisibility = Visibility.Collapsed;
			
			if (HorizontalOffset + ActualWidth < ExtentWidth)
				HorisontalRightButtonVisibility = Visibility.Visible;
			else
				HorisontalRightButtonVisibility = Visibility.Collapsed;
			
			base.OnScrollChanged(e);
		}

		public Visibility HorisontalLeftButtonVisibility {
			get {
				return ((Visibility)GetValue(HorisontalLeftButtonVisibilityProperty));
			}
			private set {
				SetValue(HorisontalLeftButtonVisibilityProperty, value);
			}
		}

		public Visibility HorisontalRightButtonVisibility {
			get {
				return ((Visibility)GetValue(HorisontalRightButtonVisibilityProperty));
			}
			private set {
				SetValue(HorisontalRightButtonVisibilityProperty, value);
			}
		}
	}
}
