// Stands in for the missing CaltabexCommonWpf library: a cell text control. The value given as
// FormattedText (a VmDisplayText, VmDisplayDouble or any object) is shown as its ToString text.
using System.Windows;
using System.Windows.Controls;

namespace CaltabexCommonWpf.Controls
{
    public class BaseFormattedTextControl : TextBlock
    {
        public static readonly DependencyProperty FormattedTextProperty = DependencyProperty.Register(
            nameof(FormattedText), typeof(object), typeof(BaseFormattedTextControl),
            new PropertyMetadata(null, (d, e) => ((TextBlock)d).Text = e.NewValue?.ToString()));

        public object FormattedText
        {
            get => GetValue(FormattedTextProperty);
            set => SetValue(FormattedTextProperty, value);
        }
    }
}
