/*
 * A toggle button for toolbars that carries a caption, a separate tooltip string and a visibility
 * for the caption, each stored as a dependency property behind a plain get/set wrapper. The static
 * constructor makes the type its own default style key, so a theme style keyed by this type
 * supplies the template. It registers all three properties so that changing any of them makes the
 * button remeasure.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace VelraTro
{
	public class CaltabexToolBarToggleButton : ToggleButton
	{
		public static readonly DependencyProperty TextVisibilityProperty;
		public static readonly DependencyProperty TextProperty;
		public static readonly DependencyProperty ToolTipTextProperty;

		static CaltabexToolBarToggleButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(CaltabexToolBarToggleButton), new FrameworkPropertyMetadata(typeof(CaltabexToolBarToggleButton)));
			FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata { AffectsMeasure = true };
			// Text and ToolTipText are registered without a default value, so both read null until
			// something sets them.
			TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(CaltabexToolBarToggleButton), metadata);

			FrameworkPropertyMetadata metadata1 = new FrameworkPropertyMetadata { AffectsMeasure = true };
			ToolTipTextProperty = DependencyProperty.Register("ToolTipText", typeof(string), typeof(CaltabexToolBarToggleButton), metadata1);

			// The caption starts visible, and hiding it triggers a new measure pass so the button
			// can shrink.
			TextVisibilityProperty = DependencyProperty.Register("TextVisibility", typeof(Visibility), typeof(CaltabexToolBarToggleButton), new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.AffectsMeasure));
		}

		public string Text {
			get {
				return (string)GetValue(TextProperty);
			}
			set {
				SetValue(TextProperty, value);
			}
		}

		public string ToolTipText {
			get {
				return (string)GetValue(ToolTipTextProperty);
			}
			set {
				SetValue(ToolTipTextProperty, value);
			}
		}

		public Visibility TextVisibility {
			get {
				return (Visibility)GetValue(TextVisibilityProperty);
			}
			set {
				SetValue(TextVisibilityProperty, value);
			}
		}
	}
}
