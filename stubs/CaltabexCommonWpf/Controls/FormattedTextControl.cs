// Stands in for the missing CaltabexCommonWpf library: the plain formatted-text cell control.
namespace CaltabexCommonWpf.Controls
{
    public class FormattedTextControl : BaseFormattedTextControl
    {
    }
}
