// Stands in for the missing CaltabexCommonWpf library: a tab that says whether it may be moved and
// the place it is kept at.
namespace CaltabexCommonWpf
{
    public interface ICanRepositionTabItem
    {
        bool CanReposition { get; }

        int? FixedPosition { get; }
    }
}
