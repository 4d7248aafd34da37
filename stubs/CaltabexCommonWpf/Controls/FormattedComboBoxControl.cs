// Stands in for the missing CaltabexCommonWpf library: the formatted text of a cell shown as a
// drop-down list cell (011's combo-box template binds its formatted text).
namespace CaltabexCommonWpf.Controls
{
    public class FormattedComboBoxControl : BaseFormattedTextControl
    {
    }
}
