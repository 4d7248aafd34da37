/*
 * A button with a caption and a second description string. Its Button base comes from the root
 * element of the markup. The static constructor makes the type its own style key, so the template
 * comes from a theme style and not from the empty markup that InitializeComponent loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTro
{
	/// <summary>
	/// Логика взаимодействия для BigButton.xaml
	/// </summary>
	public partial class BigButton
	{
		public static readonly DependencyProperty TextProperty;
		public static readonly DependencyProperty DescriptionProperty;

		static BigButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(BigButton), new FrameworkPropertyMetadata(typeof(BigButton)));

			// Each property gets its own metadata instance. Neither has a default, so both read
			// null until set, and a change to either remeasures the button.
			FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata { AffectsMeasure = true };
			TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(BigButton), metadata);

			FrameworkPropertyMetadata metadata1 = new FrameworkPropertyMetadata { AffectsMeasure = true };
			DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(BigButton), metadata1);
		}

		public BigButton()
		{
			InitializeComponent();
		}

		public string Text {
			get {
				return (string)GetValue(TextProperty);
			}
			set {
				SetValue(TextProperty, value);
			}
		}

		public string Description {
			get {
				return (string)GetValue(DescriptionProperty);
			}
			set {
				SetValue(DescriptionProperty, value);
			}
		}
	}
}
