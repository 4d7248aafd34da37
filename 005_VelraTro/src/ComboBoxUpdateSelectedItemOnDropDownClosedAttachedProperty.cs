/*
 * An attached boolean for ComboBox elements. Only the static setter changes the DropDownClosed
 * subscription: true adds the handler and false removes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace VelraTro
{
	public static class ComboBoxUpdateSelectedItemOnDropDownClosedAttachedProperty
	{
		public static readonly DependencyProperty UpdateSelectedItemOnDropDownClosedProperty = 
			DependencyProperty.RegisterAttached(
				"UpdateSelectedItemOnDropDownClosed", 
				typeof(bool), 
				typeof(ComboBoxUpdateSelectedItemOnDropDownClosedAttachedProperty),
				new PropertyMetadata(false));

		/// <summary>
		/// The cast throws InvalidCastException for anything that is not a ComboBox. Passing true
		/// twice adds the handler twice. A value applied through SetValue, a style or a binding
		/// stores the flag but leaves the subscription as it was.
		/// </summary>
		public static void SetUpdateSelectedItemOnDropDownClosed(DependencyObject element, bool value)
		{
			element.SetValue(UpdateSelectedItemOnDropDownClosedProperty, value);
			if (value)
				((ComboBox)element).DropDownClosed += ComboBox_DropDownClosed;
			else
				((ComboBox)element).DropDownClosed -= ComboBox_DropDownClosed;
		}

		private static void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
		}

		public static bool GetUpdateSelectedItemOnDropDownClosed(DependencyObject element)
		{
			var o = element.GetValue(UpdateSelectedItemOnDropDownClosedProperty);
			return ((bool)o);
		}
	}
}
