/*
 * An attached boolean for ComboBox elements. Its change callback changes the DropDownClosed
 * subscription: true adds the handler and false removes it. On closing the drop-down the handler
 * writes the selected item to the source of its binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace VelraTro
{
	public static class ComboBoxUpdateSelectedItemOnDropDownClosedAttachedProperty
	{
		public static readonly DependencyProperty UpdateSelectedItemOnDropDownClosedProperty = 
			DependencyProperty.RegisterAttached(
				"UpdateSelectedItemOnDropDownClosed", 
				typeof(bool), 
				typeof(ComboBoxUpdateSelectedItemOnDropDownClosedAttachedProperty),
				new PropertyMetadata(false, OnUpdateSelectedItemOnDropDownClosedChanged));

		public static void SetUpdateSelectedItemOnDropDownClosed(DependencyObject element, bool value)
		{
			element.SetValue(UpdateSelectedItemOnDropDownClosedProperty, value);
		}

		/// <summary>
		/// Runs for a value set from code, XAML, a style or a binding alike. The cast throws
		/// InvalidCastException for anything that is not a ComboBox.
		/// </summary>
		private static void OnUpdateSelectedItemOnDropDownClosedChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			if ((bool)e.NewValue)
				((ComboBox)element).DropDownClosed += ComboBox_DropDownClosed;
			else
				((ComboBox)element).DropDownClosed -= ComboBox_DropDownClosed;
		}

		private static void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			((ComboBox)sender).GetBindingExpression(Selector.SelectedItemProperty)?.UpdateSource();
		}

		public static bool GetUpdateSelectedItemOnDropDownClosed(DependencyObject element)
		{
			var o = element.GetValue(UpdateSelectedItemOnDropDownClosedProperty);
			return ((bool)o);
		}
	}
}
