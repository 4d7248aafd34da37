// Stands in for the missing CaltabexCommonWpf library: the formatted-text cell control that also
// shows the value's image, capped by MaxImageWidth/MaxImageHeight or drawn behind the text.
using System.Windows;

namespace CaltabexCommonWpf.Controls
{
    /// <summary>
    /// Registers the image size caps, infinite by default, and the behind-text flag, false by
    /// default, as dependency properties.
    /// </summary>
    public class FormattedTextWithImageControl : BaseFormattedTextControl
    {
        public static readonly DependencyProperty MaxImageHeightProperty = DependencyProperty.Register(
            nameof(MaxImageHeight), typeof(double), typeof(FormattedTextWithImageControl), new PropertyMetadata(double.PositiveInfinity));

        public static readonly DependencyProperty MaxImageWidthProperty = DependencyProperty.Register(
            nameof(MaxImageWidth), typeof(double), typeof(FormattedTextWithImageControl), new PropertyMetadata(double.PositiveInfinity));

        public static readonly DependencyProperty IsImageBehindTextProperty = DependencyProperty.Register(
            nameof(IsImageBehindText), typeof(bool), typeof(FormattedTextWithImageControl), new PropertyMetadata(false));

        public double MaxImageHeight { get => (double)GetValue(MaxImageHeightProperty); set => SetValue(MaxImageHeightProperty, value); }

        public double MaxImageWidth { get => (double)GetValue(MaxImageWidthProperty); set => SetValue(MaxImageWidthProperty, value); }

        public bool IsImageBehindText { get => (bool)GetValue(IsImageBehindTextProperty); set => SetValue(IsImageBehindTextProperty, value); }
    }
}
