using System.Windows;

namespace VelraTro
{
	public static class WindowAutoMaxSizeAttachedProperty
	{
		public static readonly DependencyProperty AutoMaxSizeProperty;

		static WindowAutoMaxSizeAttachedProperty()
		{
			// The callback fires only when the effective value changes, so setting false on an
			// element that still holds the default false does not invoke it.
			AutoMaxSizeProperty =
				DependencyProperty.RegisterAttached("AutoMaxSize", typeof(bool),
				typeof(WindowAutoMaxSizeAttachedProperty),
				new PropertyMetadata(false, PropertyChangedCallback));
		}

		/// <summary>
		/// The body is empty, so setting AutoMaxSize only stores the value and changes nothing else
		/// on the window.
		/// </summary>
		private static void PropertyChangedCallback(DependencyObject dependencyObject,
			DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
		}

		public static void SetAutoMaxSize(DependencyObject element, bool value)
		{
			element.SetValue(AutoMaxSizeProperty, value);
		}
		
		private static void WindowOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
		{
		}
		
		private static void WindowOnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
		}
		
		/// <summary>
		/// The property is registered as bool with default false, so the stored object is always a
		/// boxed bool and the cast below cannot fail.
		/// </summary>
		public static bool GetAutoMaxSize(DependencyObject element)
		{
			var o = element.GetValue(AutoMaxSizeProperty);
			return ((bool)o);
		}
	}
}
