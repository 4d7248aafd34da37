/*
 * A button whose template holds a Calendar part named "Calendar". OnApplyTemplate caches that
 * part, and each click on an enabled button sets the calendar's selected date to today. Once loaded,
 * the button gives the calendar the focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace VelraTro
{
	public partial class SelectCurrentDayCalendarButton
	{
		private Calendar calendar;

		static SelectCurrentDayCalendarButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectCurrentDayCalendarButton), new FrameworkPropertyMetadata(typeof(SelectCurrentDayCalendarButton)));
		}

		public SelectCurrentDayCalendarButton()
		{
			InitializeComponent();
			Loaded += OnLoaded;
		}

		private Calendar Calendar {
			get => calendar;

			set => calendar = value;
		}

		public override void OnApplyTemplate()
		{
			// If the template has no such part this stores null, which OnClick checks. A part of
			// another type makes the cast throw.
			calendar = (Calendar)GetTemplateChild("Calendar");
			base.OnApplyTemplate();
		}

		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			calendar?.Focus();
		}

		bool IsDisabled => IsEnabled == false;

		protected override void OnClick()
		{
			base.OnClick();
			IsPressed = false;
			// The date is set after the base click, so Click handlers run before the selection
			// changes.
			if (!IsDisabled && Calendar != null)
				Calendar.SelectedDate = DateTime.Today;
		}
	}
}
