/*
 * An attached boolean for windows: while it is true the window is kept within the screen's working
 * area. Once loaded its maximum size is the working area, and after each resize it is moved back
 * inside that area.
 */
using System;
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
		/// True subscribes the window's Loaded and SizeChanged, false unsubscribes them; anything
		/// that is not a window is left alone.
		/// </summary>
		private static void PropertyChangedCallback(DependencyObject dependencyObject,
			DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			var window = dependencyObject as Window;
			if (window == null)
				return;
			if ((bool)dependencyPropertyChangedEventArgs.NewValue)
			{
				window.Loaded += WindowOnLoaded;
				window.SizeChanged += WindowOnSizeChanged;
			}
			else
			{
				window.Loaded -= WindowOnLoaded;
				window.SizeChanged -= WindowOnSizeChanged;
			}
		}

		public static void SetAutoMaxSize(DependencyObject element, bool value)
		{
			element.SetValue(AutoMaxSizeProperty, value);
		}
		
		private static void WindowOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
		{
			var window = (Window)sender;
			var workArea = SystemParameters.WorkArea;
			if (window.WindowState != WindowState.Normal)
				return;
			if (window.Left + window.ActualWidth > workArea.Right)
				window.Left = Math.Max(workArea.Left, workArea.Right - window.ActualWidth);
			if (window.Top + window.ActualHeight > workArea.Bottom)
				window.Top = Math.Max(workArea.Top, workArea.Bottom - window.ActualHeight);
		}
		
		private static void WindowOnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			var window = (Window)sender;
			window.MaxWidth = SystemParameters.WorkArea.Width;
			window.MaxHeight = SystemParameters.WorkArea.Height;
			WindowOnSizeChanged(sender, null);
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
